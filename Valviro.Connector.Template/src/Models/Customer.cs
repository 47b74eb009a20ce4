using Newtonsoft.Json;

namespace Valviro.Connector.Template.Models
{
    /// <summary>
    /// Customer sent with a charge. All fields are optional and are serialized under the same
    /// snake_case names as the properties.
    /// </summary>
    public class Customer
    {
        /// <summary>
        /// Optional. Your internal customer identifier
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string id { get; set; }

        /// <summary>
        /// Optional. The customer's first name.
        /// </summary>
        [JsonProperty(PropertyName = "first_name")]
        public string first_name { get; set; }

        /// <summary>
        /// Optional. The customer's last name.
        /// </summary>
        [JsonProperty(PropertyName = "last_name")]
        public string last_name { get; set; }

        /// <summary>
        /// Optional.The customer's final email.
        /// </summary>
        [JsonProperty(PropertyName = "email")]
        public string email { get; set; }

        /// <summary>
        /// Optional.Details of the customer's phone number.
        /// </summary>
        [JsonProperty(PropertyName = "phone")]
        public Phone phone { get; set; }
    }
}
