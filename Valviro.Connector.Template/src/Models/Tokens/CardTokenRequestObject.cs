using Newtonsoft.Json;
using System;
using System.Linq;

namespace Valviro.Connector.Template.Models.Tokens
{
    /// <summary>
    /// Posted card data required to get a token to sue within a charge request.
    /// </summary>
    public class CardTokenRequestObject
    {
        /// <summary>
        /// Required. Credit Card number only, without formatting, spaces, dashes, or newlines.
        /// </summary>
        [JsonProperty(PropertyName = "number")]
        public Int64 number { get; set; }

        /// <summary>
        /// Required. The future expiry date month of the card (from the current date). Expressed as an integer in these values: 7, 8, 9, 10, 11, 12, 01, 02
        /// </summary>
        [JsonProperty(PropertyName = "exp_month")]
        public Int32 exp_month { get; set; }

        /// <summary>
        /// Required. The future expiry date year of the card (from the current date). Expressed as a 2-digit integer in these values: 15, 16, 17 ...
        /// </summary>
        [JsonProperty(PropertyName = "exp_year")]
        public Int32 exp_year { get; set; }

        /// <summary>
        ///  Required. The Card Security Code of the card. Usually a 3 digit number in upper right section of the back of the card.
        /// </summary>
        [JsonProperty(PropertyName = "cvc")]
        public Int32 cvc { get; set; }

        /// <summary>
        ///  Required. Name of the credit card holder: “J. Smith” (first name initials concatenated leading to a space and the surname)
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string name { get; set; }

        /// <summary>
        /// Optional. This is the address that appears on the statement of the customer for this card if the processing gateway has available AVS
        /// </summary>
        [JsonProperty(PropertyName = "address")]
        public Address address { get; set; }
    }
}
