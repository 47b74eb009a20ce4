/*
 * Holds an incoming webhook as a parsed JSON body, raw text, headers and query parameters, tagged
 * with its source connector.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Valviro.Connector.Core.Webhooks
{
    public class RawWebhook
    {
        public RawWebhook(string sourceConnector)
        {
            SourceConnector = sourceConnector;
        }

        public JObject Body { get; set; }
        public string SourceConnector { get; set; }
        public string RawRequestContent { get; set; }
        public string RawQueryParamsStr { get; set; }
        public Dictionary<string, string> Headers { get; set; }
        public Dictionary<string, string> QueryParams { get; set; }

        /// <summary>
        /// Returns null only when Body is unset; conversion errors from ToObject are not caught
        /// here.
        /// </summary>
        public T TryCastBody<T>() where T : class
        {
            return Body?.ToObject<T>();
        }
    }
}
