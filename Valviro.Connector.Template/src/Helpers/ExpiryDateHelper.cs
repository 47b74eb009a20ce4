/*
 * Formats a card expiry as the year followed by a two-digit month, e.g. 2027 and 3 give "2703".
 */
namespace Valviro.Connector.Template.Helpers
{
    public static class ExpiryDateHelper
    {
        public static string BuildExpiryDate(int expiryYear, int expiryMonth)
        {
            if (expiryYear.ToString().Length == 4)
                expiryYear %= 100;

            return expiryMonth < 10 ? $"{expiryYear}0{expiryMonth}" : $"{expiryYear}{expiryMonth}";

        }
    }
}
