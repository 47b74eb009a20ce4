/*
 * Makes Newtonsoft.Json write each object's properties sorted by JSON property name rather than in
 * declaration order, giving a stable field order.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Valviro.Connector.Template.Helpers
{
    public class OrderedContractResolver : DefaultContractResolver
    {
        protected override IList<JsonProperty> CreateProperties(Type type,
            MemberSerialization memberSerialization)
        {
            return base.CreateProperties(type, memberSerialization).OrderBy(p => p.PropertyName).ToList();
        }
    }
}
