using Newtonsoft.Json;
using System;
using System.Linq;

namespace Valviro.Connector.Template.Models.Tokens
{
    /// <summary>
    /// Card details returned with a token. exp_year comes back as a two-digit year, and only the
    /// first six and last four digits of the card number are exposed. The issuer is nested as its
    /// own object, and the address holds the card's billing address.
    /// </summary>
    public class CardTokenResponseObject
    {
        /// <summary>
        /// A unique identifier (“UUID”) assigned to the card when the card is initially saved via response.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string id { get; set; }

        /// <summary>
        /// This is the type of object returned. For cards this will be validation_card.
        /// </summary>
        [JsonProperty(PropertyName = "object")]
        public string _object { get; set; }

        /// <summary>
        /// This object contains the details of the address matching the card.
        /// </summary>
        [JsonProperty(PropertyName = "address")]
        public Address address { get; set; }

        /// <summary>
        /// Funding type of the card, passed through as returned.
        /// </summary>
        [JsonProperty(PropertyName = "funding")]
        public string funding { get; set; }

        /// <summary>
        ///  Payment scheme fingerprint value..
        /// </summary>
        [JsonProperty(PropertyName = "fingerprint")]
        public string fingerprint { get; set; }

        /// <summary>
        ///  Represents the brand of the card.
        /// </summary>
        [JsonProperty(PropertyName = "brand")]
        public string brand { get; set; }

        /// <summary>
        /// Schema type of the card example(diners v1 ).
        /// </summary>
        [JsonProperty(PropertyName = "scheme")]
        public string scheme { get; set; }

        /// <summary>
        ///  The Cardholder’s Name (first name, followed by a space followed by the surname). This is the name that the PSP provided as part of the original save request.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string name { get; set; }

        /// <summary>
        ///  This identifies the acquirer/processor for this card and country
        /// </summary>
        [JsonProperty(PropertyName = "issuer")]
        public Issuer issuer { get; set; }

        /// <summary>
        ///  The future expiry date month of the card (from the current date). Expressed as an integer in these values: 7, 8, 9, 10, 11, 12, 01, 02
        /// </summary>
        [JsonProperty(PropertyName = "exp_month")]
        public Int32 exp_month { get; set; }

        /// <summary>
        /// The future expiry date year of the card (from the current date). Expressed as a 2-digit integer in these values: 15, 16, 17 ...
        /// </summary>
        [JsonProperty(PropertyName = "exp_year")]
        public Int32 exp_year { get; set; }

        /// <summary>
        ///  Last for digits of card.
        /// </summary>
        [JsonProperty(PropertyName = "last_four")]
        public string last_four { get; set; }

        /// <summary>
        ///  First six digits of card.
        /// </summary>
        [JsonProperty(PropertyName = "first_six")]
        public string first_six { get; set; }
    }
    /// <summary>
    /// Issuing bank, its country as an ISO 3166-1 alpha-2 code, and its identifier.
    /// </summary>
    public class Issuer
    {
        /// <summary>
        /// The issuing bank in for the card.
        /// </summary>
        [JsonProperty(PropertyName = "bank")]
        public string bank { get; set; }

        /// <summary>
        /// ISO 3166-1 alpha-2 code for the card’s country of issue.
        /// </summary>
        [JsonProperty(PropertyName = "country")]
        public string country { get; set; }

        /// <summary>
        /// Unique Id of issuer.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string id { get; set; }
    }
}
