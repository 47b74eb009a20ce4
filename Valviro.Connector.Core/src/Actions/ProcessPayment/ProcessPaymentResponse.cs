using Valviro.Connector.Core.Webhooks;

namespace Valviro.Connector.Core.Actions.ProcessPayment
{
    /// <summary>
    /// Result of a payment; NextActions tells the caller what the customer must still do, such as a
    /// 3DS step.
    /// </summary>
    public class ProcessPaymentResponse : IHasActionStatus, IActionResponse
    {
        /// <summary>
        ///     Optimal short reference of payment
        ///     required: false
        /// </summary>
        public object Content { get; set; }

        public Status ActionStatus { get; set; }
        public NextActions NextActions { get; set; }
        /// <summary>
        ///     The payment reference returned by an external provider if is provided
        /// </summary>
        public string ExternalPaymentId { get; set; }
        public string ExternalTokenReference { get; set; }

        public RawConnectorPayload RawActionRequest { get; set; }
        public RawConnectorPayload RawActionResponse { get; set; }
    }
}
