namespace Valviro.Connector.Core.Actions.CapturePayment
{
    /// <summary>
    /// Result of a capture, with the raw exchange for auditing.
    /// </summary>
    public class CapturePaymentResponse : IHasActionStatus, IActionResponse
    {
        /// <summary>
        ///     Optimal short reference of payment. required: false
        /// </summary>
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
