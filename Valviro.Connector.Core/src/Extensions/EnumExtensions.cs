/*
 * Returns an enum member's EnumMember value through reflection, or the member's name when it has
 * no such attribute. For example, ConnectorConfigType.MerchantConfig gives "merchant".
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Valviro.Connector.Core.Extensions
{
    internal static class EnumExtensions
    {
        internal static string GetEnumDisplayName<T>(this T enumField) where T : Enum
        {
            Type type = typeof(T);
            // Only named members work: for an undefined value, name is null and GetField then
            // throws.
            string name = Enum.GetName(type, enumField);
            EnumMemberAttribute attribute =  type
                .GetField(name)
                .GetCustomAttributes(typeof(EnumMemberAttribute), true)
                .Cast<EnumMemberAttribute>()
                .SingleOrDefault();

            return attribute?.Value ?? name;
        }
    }
}
