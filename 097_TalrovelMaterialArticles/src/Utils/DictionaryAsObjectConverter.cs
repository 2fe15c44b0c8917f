/*
 * Json.NET converter that writes an IDictionary<TKey, TValue> as one JSON object whose property
 * names are the keys' ToString text, and it skips keys that fail a name check. Reading accepts
 * that object form or an array of Key/Value entries. It always yields a new Dictionary<TKey,
 * TValue>, with the serializer converting keys and values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace Talrovel.Material.Articles.Utils
{
    public class DictionaryAsObjectConverter<TKey, TValue> : JsonConverter
        where TKey : class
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
                writer.WriteStartObject();

                foreach (var kvp in dictionary)
                {
                    var keyText = kvp.Key.ToString();
                    // Only keys whose text contains a letter are written: "a1" and "1a" pass,
                    // while "123" is left out of the output entirely.
                    if (IsValidPropertyName(keyText))
                    {
                        writer.WritePropertyName(keyText);
                        serializer.Serialize(writer, kvp.Value);
                    }
                }

                writer.WriteEndObject();
            }
            else
            {
                writer.WriteNull();
            }
        }

        private static bool IsValidPropertyName(String s)
        {
            // The pattern is not anchored, so Match succeeds as soon as one letter appears
            // anywhere in the text, and the Regex is built anew on every call.
            Regex propertyRegex = new Regex(@"[A-Za-z]+[A-Za-z0-9]*");
            return propertyRegex.Match(s).Success;
        }

        string Sanitize(string s)
        {
            return s;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
                                        JsonSerializer serializer)
        {
            // An object token goes to the serializer's default dictionary handling, which is the
            // same shape WriteJson produces.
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
                    // Duplicate keys in the array form keep the last value instead of throwing.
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
