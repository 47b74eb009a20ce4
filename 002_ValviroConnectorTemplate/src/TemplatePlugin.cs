using Valviro.Connector.Core.Actions;
using Valviro.Connector.Core.Configuration;
using Valviro.Connector.Core.Plugin;

namespace Valviro.Connector.Template;

public class TemplatePlugin : IConnectorPlugin
{
    public RequiredConnectorConfiguration GetRequiredConnectorConfiguration()
    {
        var connectorConfiguration = new RequiredConnectorConfiguration
        {
            Merchant = new RequiredConfigurationEntry[]
            {
                new()
                {
                    Description = "SecretKey",
                    DisplayLabel = "SecretKey",
                    IsRequired = true,
                    Key = "SecretKey",
                }
            }
        };
        return connectorConfiguration;
    }

    public string ConnectorName { get; }
    public ConnectorPluginMetadata Metadata { get; }
    public IEnumerable<ConnectorAction> SupportedActions { get; }
    public bool HasWebhookSupport { get; }
}
