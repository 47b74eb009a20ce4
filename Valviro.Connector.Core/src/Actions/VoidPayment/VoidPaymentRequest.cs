namespace Valviro.Connector.Core.Actions.VoidPayment
{
    /// <summary>
    /// Identifies the payment to cancel.
    /// </summary>
    public class VoidPaymentRequest
    {
        /// <summary>
        ///     This transaction id
        /// </summary>
        public string TransactionId { get; set; }

        /// <summary>
        ///     The reference of the payment
        /// </summary>
        public string Reference { get; set; }
    }
}
