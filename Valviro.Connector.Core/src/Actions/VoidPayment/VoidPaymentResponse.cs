namespace Valviro.Connector.Core.Actions.VoidPayment
{
    /// <summary>
    /// Result of voiding a payment, with the raw exchange for auditing.
    /// </summary>
    public class VoidPaymentResponse : IHasActionStatus, IActionResponse
    {
        public object Content { get; set; }
        public Status ActionStatus { get; set; }

        /// <summary>
        ///     The payment reference returned by an external provider
        /// </summary>
        public string ExternalPaymentId { get; set; }

        public RawConnectorPayload RawActionRequest { get; set; }
        public RawConnectorPayload RawActionResponse { get; set; }
    }
}
