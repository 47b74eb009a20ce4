/*
 * Result of an external payment redirect: the Url, status, optional content and the raw request
 * and response payloads.
 */
namespace Valviro.Connector.Core.Actions.ExternalPaymentRedirect
{
    public class ExternalPaymentRedirectResponse : IHasActionStatus, IActionResponse
    {
        public string Url { get; set; }
        public object Content { get; set; }
        public Status ActionStatus { get; set; }
        public RawConnectorPayload RawActionRequest { get; set; }
        public RawConnectorPayload RawActionResponse { get; set; }
    }
}
