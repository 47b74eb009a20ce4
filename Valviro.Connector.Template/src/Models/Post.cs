using Newtonsoft.Json;

namespace Valviro.Connector.Template.Models
{
    /// <summary>
    /// Merchant webhook that receives post-event notifications.
    /// </summary>
    public class Post
    {
        /// <summary>
        /// Required. HTTP Response code received.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Required. Merchant post url.
        /// </summary>
        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }
    }
}
