/*
 * Charges endpoint of the gateway for sandbox and production.
 */
namespace Valviro.Connector.Template.Models.Charge;

public static class ChargeUrl
{
    public const string BaseSandboxUrl = "https://connector/v2/charges";
    public const string BaseProductionUrl = "https://connector/v2/charges";
}
