using Newtonsoft.Json;

namespace Valviro.Connector.Template.Models
{
    /// <summary>
    /// Payment source; the JSON key is "_object", while token responses use "object".
    /// </summary>
    public class Source
    {
        /// <summary>
        /// Required(If token is not provided). Source of the payment (Card etc).
        /// </summary>
        [JsonProperty(PropertyName = "_object")]
        public string _object { get ; set; }

        /// <summary>
        /// Required(If token is not provided). Card response token
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get ; set; }
    }
}
