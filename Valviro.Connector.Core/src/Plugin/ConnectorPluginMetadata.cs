/*
 * Descriptive author, version and description text for a connector plugin.
 */
using System;

namespace Valviro.Connector.Core.Plugin;

public class ConnectorPluginMetadata
{
    public string Author { get; set; }
    public string Version { get; set; }
    public string Description { get; set; }
}
