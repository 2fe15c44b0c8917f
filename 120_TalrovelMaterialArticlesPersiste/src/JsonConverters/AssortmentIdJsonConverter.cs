/*
 * Stores an AssortmentId in JSON as its bare Value instead of as an object, and rebuilds it on
 * read by wrapping the deserialized string in a new AssortmentId.
 */
using System;
using Talrovel.Material.Articles.Contract.Model;
using Newtonsoft.Json;

namespace Talrovel.Material.Articles.Persistence.JsonConverters
{
    public class AssortmentIdJsonConverter : JsonConverter<AssortmentId>
    {
        public override void WriteJson(JsonWriter writer, AssortmentId value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value.Value);
        }

        public override AssortmentId ReadJson(JsonReader reader, Type objectType, AssortmentId existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            var s = serializer.Deserialize<string>(reader);
            return new AssortmentId(s);
        }
    }
}
