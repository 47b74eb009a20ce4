/*
 * Converts PascalCase or camelCase to snake_case by lowercasing the first character and putting an
 * underscore before each later uppercase letter, so "MerchantId" becomes "merchant_id". Strings
 * under two characters return unchanged, and null throws.
 */
using System;
using System.Text;

namespace Valviro.Connector.Template.Helpers.SignatureHelper;

public static class StringHelper
{
    public static string ToSnakeCase(this string text)
    {
        if (text == null) throw new ArgumentNullException(nameof(text));
        if (text.Length < 2)
        {
            return text;
        }

        var sb = new StringBuilder();
        sb.Append(char.ToLowerInvariant(text[0]));

        for (var i = 1; i < text.Length; ++i)
        {
            var c = text[i];
            if (char.IsUpper(c))
            {
                sb.Append('_');
                sb.Append(char.ToLowerInvariant(c));
            }
            else
            {
                sb.Append(c);
            }
        }

        return sb.ToString();
    }
}
