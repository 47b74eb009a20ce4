using Newtonsoft.Json;

namespace Valviro.Connector.Template.Models.Charge
{
    /// <summary>
    /// Merchant selector; Id is an int, so when unset it is sent as 0.
    /// </summary>
    public class Merchant
    {
        /// <summary>
        /// Required if there are multiple merchants
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
    }
}
