/*
 * Json.NET converter that writes any IDictionary<TKey, TValue> as a JSON array of Key/Value
 * objects. It reads dictionaries back from either that array form or a plain JSON object. Both
 * directions go through the given serializer, so keys and values are converted by its usual rules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Talrovel.Material.Articles.Utils
{
    public class DictionaryAsArrayConverter<TKey, TValue> : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(IDictionary<TKey, TValue>).IsAssignableFrom(objectType);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            IDictionary<TKey, TValue> dictionary = value as IDictionary<TKey, TValue>;

            if (dictionary != null)
            {
                var entries = new List<object>();

                foreach (KeyValuePair<TKey, TValue> kvp in dictionary)
                {
                    // Each entry becomes an anonymous object with properties named Key and Value,
                    // giving array items such as {"Key":1,"Value":"a"}.
                    entries.Add(new { kvp.Key, kvp.Value });
                }

                serializer.Serialize(writer, entries);
            }
            else
            {
                writer.WriteNull();
            }
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
                                        JsonSerializer serializer)
        {
            // A plain object is accepted too, so dictionaries written in Json.NET's default object
            // shape still load.
            if (reader.TokenType == JsonToken.StartObject)
            {
                Dictionary<TKey, TValue> result = serializer.Deserialize<Dictionary<TKey, TValue>>(reader);

                return result;
            }

            if (reader.TokenType == JsonToken.StartArray)
            {
                var list = serializer.Deserialize<List<KeyValuePair<TKey, TValue>>>(reader);

                var dictionary = new Dictionary<TKey, TValue>();

                foreach (var item in list)
                {
                    // The indexer lets a later entry with the same key replace an earlier one
                    // instead of throwing.
                    dictionary[item.Key] = item.Value;
                }

                return dictionary;
            }

            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            throw new JsonSerializationException("Unexpected token type when deserializing dictionary.");
        }

        public override bool CanRead => true;
        public override bool CanWrite => true;
    }
}
