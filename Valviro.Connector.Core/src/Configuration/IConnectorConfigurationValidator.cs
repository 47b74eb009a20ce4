namespace Valviro.Connector.Core.Configuration
{
    /// <summary>
    /// Checks supplied configuration against the keys a connector requires, throwing when any are
    /// missing.
    /// </summary>
    public interface IConnectorConfigurationValidator
    {
        /// <summary>
        ///     Check the specified configuration has valid product level config
        /// </summary>
        /// <param name="connector">Connector type this validation is for (used in error message)</param>
        /// <param name="configuration">The config value to check</param>
        /// <param name="requiredFields">The fields that must be set</param>
        void ValidateProductConfig(string connector, AvailableConnectorConfiguration configuration, string[] requiredFields);

        /// <summary>
        ///     Check the specified configuration has valid merchant level config
        /// </summary>
        /// <param name="connector">Connector type this validation is for (used in error message)</param>
        /// <param name="configuration">The config value to check</param>
        /// <param name="requiredFields">The fields that must be set</param>
        void ValidateMerchantConfig(string connector, AvailableConnectorConfiguration configuration, string[] requiredFields);
    }
}
