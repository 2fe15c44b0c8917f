/*
 * Reads a commodity group from JSON by walking the object's tokens by hand and collecting Id,
 * Description and ArticleIds, ignoring any other property. Defaults are applied afterwards, and
 * writing goes through the serializer unchanged.
 */
using System;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Model;
using Newtonsoft.Json;

namespace Talrovel.Material.Articles.Persistence.JsonConverters
{
    public class CommodityGroupJsonConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // The value's runtime type is a concrete class, never the interface, so CanConvert
            // does not match it again and this call does not recurse.
            serializer.Serialize(writer, value);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            string? id = null;
            string? description = null;
            string[] articleIds = new string[0];
            while (reader.Read())
            {
                if (reader.TokenType == JsonToken.PropertyName)
                {
                    var propertyName = reader.Value as string;
                    // Advances onto the property's value; for ArticleIds that is the array start,
                    // which Deserialize consumes up to its closing bracket.
                    if (reader.Read())
                    {
                        var propertyValue = reader.Value;
                        if (propertyName == "Id")
                        {
                            id = propertyValue as string;
                        }

                        if (propertyName == "Description")
                        {
                            description = propertyValue as string;
                        }

                        if (propertyName == "ArticleIds")
                        {
                            articleIds = serializer.Deserialize<string[]>(reader);
                        }
                    }
                }

                if (reader.TokenType == JsonToken.EndObject)
                {
                    break;
                }
            }

            // An empty Id becomes "-", so {"Id":""} still yields a group whose id and description
            // are both "-".
            if (id == "")
            {
                id = "-";
            }

            if (id != null && description == null)
            {
                description = id;
            }

            // JSON without an Id string yields null instead of a group.
            if (id == null) return null;

            return new CommodityGroup(id, description, articleIds);
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(ICommodityGroup);
        }
    }
}
