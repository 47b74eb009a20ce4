using Newtonsoft.Json;

namespace Valviro.Connector.Template.Models
{
    /// <summary>
    /// Phone details for a customer; both fields are optional strings, kept as text so any leading
    /// zeros or plus signs in the number survive.
    /// </summary>
    public class Phone
    {
        /// <summary>
        /// Optional. Country code for phone number.
        /// </summary>
        [JsonProperty(PropertyName = "country_code")]
        public string country_code { get; set; }

        /// <summary>
        /// Optional. Phone number.
        /// </summary>
        [JsonProperty(PropertyName = "number")]
        public string number { get; set; }
    }
}
