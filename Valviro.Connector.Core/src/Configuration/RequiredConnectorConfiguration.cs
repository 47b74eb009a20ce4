using System.Collections.Generic;

namespace Valviro.Connector.Core.Configuration
{
    /// <summary>
    /// Keys a plugin needs, grouped by the level where they are configured.
    /// </summary>
    public class RequiredConnectorConfiguration
    {
        /// <summary>
        ///     Config values required at a merchant level
        /// </summary>
        public IEnumerable<RequiredConfigurationEntry> Merchant { get; set; }

        /// <summary>
        ///     Config values required at a product level
        /// </summary>
        public IEnumerable<RequiredConfigurationEntry> Product { get; set; }

        /// <summary>
        ///     Config values required at a provider level
        /// </summary>
        public IEnumerable<RequiredConfigurationEntry> Provider { get; set; }
    }
}
