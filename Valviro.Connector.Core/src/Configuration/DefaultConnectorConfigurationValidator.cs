/*
 * Checks that required keys are present and non-empty in a connector's product or merchant
 * configuration. It throws one MissingConnectorConfigException that lists every missing key at
 * once. ProviderConfiguration is not checked by this class.
 */
using System.Collections.Generic;
using System.Linq;
using Valviro.Connector.Core.Exceptions;
using Valviro.Connector.Core.Extensions;

namespace Valviro.Connector.Core.Configuration;

public class DefaultConnectorConfigurationValidator : IConnectorConfigurationValidator
{
    private void ValidateConfiguration(string connector, Dictionary<string, string> configuration, string[] requiredFields, ConnectorConfigType configType)
    {
        // A key counts as missing when it is absent or its value is null or empty; whitespace
        // counts as set. Required ["apiKey","secret"] with secret "" yields ["secret"].
        List<string> missingFields = requiredFields
            .Where(configKey => !configuration.TryGetValue(configKey, out string value) || string.IsNullOrEmpty(value))
            .ToList();

        if (!missingFields.IsNullOrEmpty())
        {
            // All configured keys are passed along, so the exception can report what was
            // available.
            throw new MissingConnectorConfigException(connector, configType, missingFields,
                configuration.Keys.ToList());
        }
    }

    public void ValidateProductConfig(string connector, AvailableConnectorConfiguration configuration,
        string[] requiredFields)
    {
        ValidateConfiguration(connector, configuration.ProductConfiguration, requiredFields,
            ConnectorConfigType.ProductConfig);
    }

    public void ValidateMerchantConfig(string connector, AvailableConnectorConfiguration configuration,
        string[] requiredFields)
    {
        ValidateConfiguration(connector, configuration.MerchantConfiguration, requiredFields,
            ConnectorConfigType.MerchantConfig);
    }
}
