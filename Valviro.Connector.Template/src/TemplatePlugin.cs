/*
 * Describes the connector to the platform: its name, its metadata, the five actions it offers,
 * webhook support, and the one merchant setting it needs. That setting is keyed by
 * TemplateConstants.SecretKey, the same key the actions validate and read as the bearer secret.
 */
using Valviro.Connector.Core.Actions;
using Valviro.Connector.Core.Configuration;
using Valviro.Connector.Core.Plugin;
using Valviro.Connector.Template.Helpers;

namespace Valviro.Connector.Template;

public class TemplatePlugin : IConnectorPlugin
{
    public RequiredConnectorConfiguration GetRequiredConnectorConfiguration()
    {
        // A single required merchant entry, so the platform asks for the secret key and nothing
        // else.
        var connectorConfiguration = new RequiredConnectorConfiguration
        {
            Merchant = new RequiredConfigurationEntry[]
            {
                new()
                {
                    Description = "SecretKey",
                    DisplayLabel = "SecretKey",
                    IsRequired = true,
                    Key = TemplateConstants.SecretKey,
                }
            }
        };
        return connectorConfiguration;
    }

    public string ConnectorName { get; } = TemplateConstants.ConnectorName;
    /// <summary>
    /// The version comes from the assembly's version and is null when the assembly has none.
    /// </summary>
    public ConnectorPluginMetadata Metadata { get; } = new() { Description = "Template card payment connector talking REST to its payment provider.", Version = typeof(TemplatePlugin).Assembly.GetName().Version?.ToString() };
    public IEnumerable<ConnectorAction> SupportedActions { get; } = new[] { ConnectorAction.GetTransaction, ConnectorAction.ProcessPayment, ConnectorAction.ProcessRefund, ConnectorAction.CapturePayment, ConnectorAction.VoidPayment };
    /// <summary>
    /// True, so incoming notifications are routed to the WebhookProcessor.
    /// </summary>
    public bool HasWebhookSupport { get; } = true;
}
