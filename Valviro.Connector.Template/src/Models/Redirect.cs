using Newtonsoft.Json;

namespace Valviro.Connector.Template.Models
{
    /// <summary>
    /// Merchant redirect callback sent with a charge request.
    /// </summary>
    public class Redirect
    {
        /// <summary>
        /// Required. HTTP Response code received.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Required. Merchant callback url.
        /// </summary>
        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }

    }
}
