/*
 * Authorise endpoint addresses per environment; the sandbox and production constants are
 * identical.
 */
namespace Valviro.Connector.Template.Models.Charge
{
    public class AuthoriseUrl
    {
        public const string BaseSandboxUrl = "https://connector/v2/authorise";
        public const string BaseProductionUrl = "https://connector/v2/authorise";
    }
}
