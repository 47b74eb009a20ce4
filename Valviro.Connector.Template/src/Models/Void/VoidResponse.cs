using Newtonsoft.Json;
using System;

namespace Valviro.Connector.Template.Models.Void
{
    /// <summary>
    /// Outcome of a void. Code holds SUCCESS or FAILED, and Message gives the reason on failure.
    /// </summary>
    public class VoidResponse
    {
        /// <summary>
        /// Optional. This specifies the result of the attempted void. Values will be one of SUCCESS or FAILED.
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Optional. This will contain a description of the result of the operation. If the void failed, this field will contain a description of the reason why the void failed.
        /// </summary>
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
