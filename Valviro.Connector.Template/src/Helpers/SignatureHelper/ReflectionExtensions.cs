/*
 * Reads property metadata for signature building. The name comes from System.Text.Json's
 * JsonPropertyName attribute, falling back to the member name, and a second method reports whether
 * IgnoreOnSignatureCalculation is present. Inherited attributes count for the name but not for the
 * ignore check.
 */
using System.Reflection;
using System.Text.Json.Serialization;

namespace Valviro.Connector.Template.Helpers.SignatureHelper;

public static class ReflectionExtensions
{
    public static string GetJsonPropertyName(this MemberInfo prop)
    {
        var attributes = prop.GetCustomAttributes(typeof(JsonPropertyNameAttribute), true);

        return attributes.Length > 0
            ? ((JsonPropertyNameAttribute)attributes[0]).Name
            : prop.Name;
    }

    public static bool GetJsonPropertyIgnoreSignatureValidation(this MemberInfo prop)
    {
        var attributes = prop.GetCustomAttributes(typeof(IgnoreOnSignatureCalculationAttribute), false);
        return attributes.Length > 0;
    }
}
