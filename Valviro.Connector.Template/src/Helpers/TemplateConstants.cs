/*
 * Shared names: the connector name, credential setting keys, the JSON content type and the
 * gateway's captured status text.
 */
namespace Valviro.Connector.Template.Helpers;

public static class TemplateConstants
{
    public const string ConnectorName = "Template";
    public const string SecretKey = "SecretKey";
    public const string MerchantId = "MerchantId";
    public const string JsonType = "application/json";

    public const string SUCCESS_CAPTURED = "CAPTURED";
}
