/*
 * Void endpoint addresses, one per environment, differing only in host.
 */
namespace Valviro.Connector.Template.Models.Void
{
    public class VoidUrl
    {
        public const string BaseSandboxUrl = "https://connector/v2/void";
        public const string BaseProductionUrl = "https://aconnector/v2/void";
    }
}
