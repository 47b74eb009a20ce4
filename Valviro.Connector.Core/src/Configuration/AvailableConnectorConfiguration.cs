using System.Collections.Generic;

namespace Valviro.Connector.Core.Configuration
{
    /// <summary>
    /// Configuration values actually supplied to an action, grouped by the same levels as the
    /// required configuration.
    /// </summary>
    public class AvailableConnectorConfiguration
    {
        /// <summary>
        ///     Config values required at a merchant level
        /// </summary>
        public Dictionary<string, string> MerchantConfiguration { get; set; }

        /// <summary>
        ///     Config values required at a product level
        /// </summary>
        public Dictionary<string, string> ProductConfiguration { get; set; }

        /// <summary>
        ///     Config values required at a provider level
        /// </summary>
        public Dictionary<string, string> ProviderConfiguration { get; set; }
    }
}
