using Newtonsoft.Json;

namespace Valviro.Connector.Template.Models.Tokens
{
    /// <summary>
    /// Request to tokenise raw card details together with the client's IP address.
    /// </summary>
    public class CardTokenRequest
    {
        /// <summary>
        /// Required. Represents the credit/debit card object to be used.
        /// </summary>
        [JsonProperty(PropertyName = "card")]
        public CardTokenRequestObject card { get; set; }

        /// <summary>
        /// Required. Client's IP address that is making the request.
        /// </summary>
        [JsonProperty(PropertyName = "client_ip")]
        public string client_ip { get; set; }
    }
}
