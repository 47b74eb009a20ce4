using Newtonsoft.Json;
using System;

namespace Valviro.Connector.Template.Models.Void
{
    /// <summary>
    /// Void request for an existing charge, with an optional post webhook.
    /// </summary>
    public class VoidRequest
    {
        /// <summary>
        /// Required. The charge id of the transaction to void
        /// </summary>
        [JsonProperty(PropertyName = "charge_id")]
        public string ChargeId { get; set; }

        /// <summary>
        /// Optional. Represents an application api webhook. (Post-Event)
        /// </summary>
        [JsonProperty(PropertyName = "post")]
        public Post Post { get; set; }


    }
}
