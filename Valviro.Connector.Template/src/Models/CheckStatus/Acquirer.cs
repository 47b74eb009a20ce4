/*
 * Acquirer only nests an AcquirerResponse, which carries a string code and its message.
 */
namespace Valviro.Connector.Template.Models.CheckStatus
{
    public class Acquirer
    {
        public AcquirerResponse response { get; set; }
    }

    public class AcquirerResponse
    {
        public string code { get; set; }

        public string message { get; set; }
    }
}
