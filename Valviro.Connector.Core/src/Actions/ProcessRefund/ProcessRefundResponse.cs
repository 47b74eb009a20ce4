/*
 * Refund outcome: status, optional content and the raw request and response payloads.
 */
namespace Valviro.Connector.Core.Actions.ProcessRefund
{
    public class ProcessRefundResponse : IHasActionStatus, IActionResponse
    {
        public object Content { get; set; }
        public Status ActionStatus { get; set; }
        public RawConnectorPayload RawActionRequest { get; set; }
        public RawConnectorPayload RawActionResponse { get; set; }
    }
}
