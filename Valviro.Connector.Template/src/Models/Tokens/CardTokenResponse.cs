using Newtonsoft.Json;
using System;

namespace Valviro.Connector.Template.Models.Tokens
{
    /// <summary>
    /// Token returned for a card; its id is the value to place in Source.Id for a charge. created
    /// is a numeric timestamp, and used reports earlier use.
    /// </summary>
    public class CardTokenResponse
    {
        /// <summary>
        /// Represents the value for the card token id
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string id { get; set; }

        /// <summary>
        /// Represents date the token was created.
        /// </summary>
        [JsonProperty(PropertyName = "created")]
        public long created { get; set; }

        /// <summary>
        ///  Represents the object returned.
        /// </summary>
        [JsonProperty(PropertyName = "object")]
        public string _object { get; set; }

        /// <summary>
        ///  Indicates if it was generated live or test.
        /// </summary>
        [JsonProperty(PropertyName = "live_mode")]
        public bool live_mode { get; set; }

        /// <summary>
        ///  Object type of the return.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string type { get; set; }

        /// <summary>
        ///  Indicates if the token has been used before.
        /// </summary>
        [JsonProperty(PropertyName = "used")]
        public bool used { get; set; }

        /// <summary>
        /// Represents card object.
        /// </summary>
        [JsonProperty(PropertyName = "card")]
        public CardTokenResponseObject card { get; set; }
    }
}
