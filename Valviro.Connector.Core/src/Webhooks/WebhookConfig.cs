/*
 * Key-value webhook settings; the public field starts as an empty dictionary.
 */
using System.Collections.Generic;

namespace Valviro.Connector.Core.Webhooks;

public class WebhookConfig
{
    public Dictionary<string, string> Configuration = new();
}
