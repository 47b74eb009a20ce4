using Newtonsoft.Json;

namespace Valviro.Connector.Template.Models.Refunds
{
    /// <summary>
    /// Outcome of a refund. Code holds SUCCESS or FAILED, and Message explains a failure.
    /// </summary>
    public class RefundResponse
    {
        /// <summary>
        /// Optional. This specifies the result of the attempted refund. Values will be one of SUCCESS or FAILED.
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Optional. This will contain a description of the result of the operation. If the refund failed, this field will contain a description of the reason why the refund failed.
        /// </summary>
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
