using Newtonsoft.Json;

namespace Valviro.Connector.Template.Models.Tokens
{
    /// <summary>
    /// Token request for an already saved card, identified by its card and customer.
    /// </summary>
    public class SavedCardTokenRequest
    {
        /// <summary>
        /// Optional. Represents the credit/debit card object to be used.
        /// </summary>
        [JsonProperty(PropertyName = "saved_card")]
        public Saved_Card saved_card { get; set; }

        /// <summary>
        /// Optional. The IP address of the customer.
        /// </summary>
        [JsonProperty(PropertyName = "client_ip")]
        public string client_ip { get; set; }
    }

    /// <summary>
    /// Saved card identifiers; both are needed to name the stored card.
    /// </summary>
    public class Saved_Card
    {
        /// <summary>
        /// Optional. The card id.
        /// </summary>
        [JsonProperty(PropertyName = "card_id")]
        public string card_id { get; set; }

        /// <summary>
        /// Optional. The customer identifier given.
        /// </summary>
        [JsonProperty(PropertyName = "customer_id")]
        public string customer_id { get; set; }
    }
}
