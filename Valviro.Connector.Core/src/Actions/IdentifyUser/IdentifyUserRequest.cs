/*
 * Wraps a free-form JSON identify-user request and reads integer IDs from its top-level keys.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Valviro.Connector.Core.Actions.IdentifyUser
{
    public class IdentifyUserRequest
    {
        public JObject Content { get; set; }
        /// <summary>
        /// Builds a new dictionary on every access and returns an empty one when Content is null.
        /// </summary>
        public Dictionary<string, object> ContentAsDict => Content?.ToObject<Dictionary<string, object>>() ?? new();

        public int? GetPpfpmId()
        {
            const string key = "ppfpmId";
            return GetValueByKey(key);
        }

        public int? GetProductId()
        {
            const string key = "productId";
            return GetValueByKey(key);
        }

        /// <summary>
        /// Returns null when the key is absent or its value's text does not parse as an int. For
        /// example, "productId": "17" gives 17, while "17.5" or "abc" gives null.
        /// </summary>
        private int? GetValueByKey(string Key)
        {
            if (Content.ContainsKey(Key))
            {
                if (int.TryParse(Content[Key].ToString(), out int parsedValue))
                {
                    return parsedValue;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
    }
}
