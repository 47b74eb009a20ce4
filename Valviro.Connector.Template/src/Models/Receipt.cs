using Newtonsoft.Json;

namespace Valviro.Connector.Template.Models
{
    /// <summary>
    /// Receipt delivery flags; both default to false when not set.
    /// </summary>
    public class Receipt
    {
        /// <summary>
        /// Optional. Send email receipt to the customer email.
        /// </summary>
        [JsonProperty(PropertyName = "email")]
        public bool email { get; set; }

        /// <summary>
        /// Optional. Send sms receipt (Not supported).
        /// </summary>
        [JsonProperty(PropertyName = "sms")]
        public bool sms { get; set; }

    }
}
