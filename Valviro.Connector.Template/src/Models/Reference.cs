using Newtonsoft.Json;

namespace Valviro.Connector.Template.Models
{
    /// <summary>
    /// Merchant-side references attached to a charge.
    /// </summary>
    public class Reference
    {
        /// <summary>
        /// Required (Pre-Auth). Your charge id for internal charges reference.
        /// </summary>
        [JsonProperty(PropertyName = "transaction")]
        public string transaction { get; set; }

        /// <summary>
        /// Required (Pre-Auth). Your order id for internal order reference
        /// </summary>
        [JsonProperty(PropertyName = "order")]
        public string order { get; set; }
    }
}
