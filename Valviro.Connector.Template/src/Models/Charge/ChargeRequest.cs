using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Valviro.Connector.Template.Models.Charge
{
    /// <summary>
    /// Body of a charge request. Amount is an int in the smallest currency unit, so 8000 means
    /// 80.00 in a two-decimal currency; fractional amounts must be converted before they are set.
    /// ThreeDSecure and Save_card are plain bools, so leaving them unset sends false rather than
    /// omitting them. Either Source or a token must identify the payment. Metadata serializes as a
    /// flat string-to-string map, and a null Metadata, like any other null reference property here,
    /// is serialized as null by default settings.
    /// </summary>
    public class ChargeRequest
    {
        /// <summary>
        /// Required. The amount to be charged in smallest fractional currency unit. 
        /// For example, if you are charging in US dollars, the amount in cents e.g 8000 for $80.
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public int Amount { get; set; }

        /// <summary>
        /// Required. Currency code for the charge.
        /// </summary>
        [JsonProperty(PropertyName = "currency")]
        public string Currency { get; set; }

        /// <summary>
        /// Optional. Set to true if you require initiate 3DS verification.
        /// </summary>
        [JsonProperty(PropertyName = "threeDSecure")]
        public bool ThreeDSecure { get; set; }

        /// <summary>
        /// Optional. Set to false if transaction requires no storage. (Card source specific)
        /// </summary>
        [JsonProperty(PropertyName = "save_card")]
        public bool Save_card { get; set; }

        /// <summary>
        /// Optional. Enter a charge description.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Optional. Object Reference.
        /// </summary>
        [JsonProperty(PropertyName = "reference")]
        public Reference Reference { get; set; }

        /// <summary>
        /// Optional. Object for receipt settings details.
        /// </summary>
        [JsonProperty(PropertyName = "receipt")]
        public Receipt Receipt { get; set; }

        /// <summary>
        /// Optional. Customer Entity.
        /// </summary>
        [JsonProperty(PropertyName = "customer")]
        public Customer Customer { get; set; }

        /// <summary>
        /// Required (If token is not provided). Source of the payment.
        /// </summary>
        [JsonProperty(PropertyName = "source")]
        public Source Source { get; set; }

        /// <summary>
        /// Optional. Represents an application api webhook. (Post-Event)
        /// </summary>
        [JsonProperty(PropertyName = "post")]
        public Post Post { get; set; }

        /// <summary>
        /// Optional. Represents an application callback url. (Redirect Event)
        /// </summary>
        [JsonProperty(PropertyName = "redirect")]
        public Redirect Redirect  { get; set; }

        /// <summary>
        /// Optional. A set of key-value pairs used to extend charge storage capabilities. It can be used to add more custom data to your payment request.
        /// </summary>
        [JsonProperty(PropertyName = "metadata")]
        public Dictionary<string , string> Metadata { get; set; }

        /// <summary>
        /// Optional and merchant specific.
        /// </summary>
        [JsonProperty(PropertyName = "merchant")]
        public Merchant Merchant { get; set; }
    }
}
