/*
 * Refund endpoint addresses; the two constants differ only in host.
 */
namespace Valviro.Connector.Template.Models.Refunds
{
    public class RefundUrl
    {
        public const string BaseSandboxUrl = "https://connector/v2/refund";
        public const string BaseProductionUrl = "https://aconnector/v2/refund";
    }
}
