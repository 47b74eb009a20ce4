/*
 * Configuration levels. Exception messages show the lowercase EnumMember value, for example
 * "merchant".
 */
using System.Runtime.Serialization;

namespace Valviro.Connector.Core.Configuration
{
    public enum ConnectorConfigType
    {
        [EnumMember(Value = "product")]
        ProductConfig,
        [EnumMember(Value = "merchant")]
        MerchantConfig,
        [EnumMember(Value = "provider")]
        ProviderConfig
    }
}
