/*
 * Card token endpoint of the gateway for sandbox and production.
 */
namespace Valviro.Connector.Template.Models.Tokens;

public static class TokenUrl
{
    public const string BaseSandboxUrl = "https://connector/v2/tokens";
    public const string BaseProductionUrl = "https://connector/v2/tokens";
}
