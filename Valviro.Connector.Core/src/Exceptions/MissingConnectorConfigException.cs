/*
 * Reports required configuration keys that are absent or empty, naming them in the message and
 * listing the available keys in AdditionalFields.
 */
using Valviro.Connector.Core.Configuration;
using Valviro.Connector.Core.Extensions;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Valviro.Connector.Core.Exceptions
{
    public class MissingConnectorConfigException : BaseException
    {
        public MissingConnectorConfigException(string connector, ConnectorConfigType configType, IEnumerable<string> missingFields, IEnumerable<string> availableFields)
            : base(MakeMessage(connector, configType, missingFields), ErrorCodes.MissingConnectorConfig)
        {
            // Stores the available keys as a JSON array string under "availableFields"; a null
            // list becomes "[]".
            AdditionalFields = new Dictionary<string, string>
                { { "availableFields", JsonConvert.SerializeObject(availableFields ?? new List<string>()) } };
        }

        /// <summary>
        /// For example, connector "demo", ProductConfig and missing apiKey and secret give "The
        /// config keys `apiKey,secret` are either missing from the demo product configuration or
        /// empty."
        /// </summary>
        static string MakeMessage(string connector, ConnectorConfigType configType, IEnumerable<string> missingFields)
        {
            string missingFieldsStr = string.Join(",", missingFields);

            return $"The config keys `{missingFieldsStr}` are either missing from the {connector} {configType.GetEnumDisplayName()} configuration or empty.";
        }
    }
}
