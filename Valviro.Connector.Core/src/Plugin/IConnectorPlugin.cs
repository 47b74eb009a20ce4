/*
 * Describes a connector plugin: its name, metadata, supported actions, webhook support and
 * required configuration.
 */
using Valviro.Connector.Core.Actions;
using Valviro.Connector.Core.Configuration;
using System.Collections.Generic;

namespace Valviro.Connector.Core.Plugin
{
    public interface IConnectorPlugin
    {
        string ConnectorName { get; }
        ConnectorPluginMetadata Metadata { get; }
        IEnumerable<ConnectorAction> SupportedActions { get; }
        bool HasWebhookSupport { get; }

        RequiredConnectorConfiguration GetRequiredConnectorConfiguration();
        /// <summary>
        /// The default implementation returns a new empty list, so plugins without webhook settings
        /// need not implement it.
        /// </summary>
        IEnumerable<RequiredConfigurationEntry> GetRequiredWebhookConfiguration() => new List<RequiredConfigurationEntry>();
    }
}
