/*
 * Gateway only nests a GatewayResponse, which carries a string code and its message.
 */
namespace Valviro.Connector.Template.Models.CheckStatus
{
    public class Gateway
    {
        public GatewayResponse response { get; set; }
    }

    public class GatewayResponse
    {
        public string code { get; set; }

        public string message { get; set; }
    }
}
