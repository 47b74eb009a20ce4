using Newtonsoft.Json;

namespace Valviro.Connector.Template.Models.Refunds
{
    /// <summary>
    /// Refund request. Unlike ChargeRequest, Amount here is a decimal in major units, so 80 means
    /// AED 80 rather than 8000.
    /// </summary>
    public class RefundRequest
    {
        /// <summary>
        /// Required. The charge id of the transaction to refund
        /// </summary>
        [JsonProperty(PropertyName = "charge_id")]
        public string ChargeId { get; set; }

        /// <summary>
        /// Required. Amount to refund in decimal value Example: AED 80
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public decimal Amount { get; set; }

        /// <summary>
        /// Required. Currency code in which the amount is being refunded in
        /// </summary>
        [JsonProperty(PropertyName = "currency")]
        public string Currency { get; set; }

        /// <summary>
        /// Optional. Can define a refund reason
        /// </summary>
        [JsonProperty(PropertyName = "reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Optional. Represents an application api webhook. (Post-Event)
        /// </summary>
        [JsonProperty(PropertyName = "post")]
        public Post Post { get; set; }


    }
}
