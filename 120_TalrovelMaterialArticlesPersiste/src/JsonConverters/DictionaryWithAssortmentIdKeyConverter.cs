/*
 * Reads JSON objects into dictionaries keyed by AssortmentId. The serializer first fills a
 * temporary string-keyed dictionary with the target value type. Each entry is then copied into a
 * new Dictionary<AssortmentId, TValue>, with its key wrapped in an AssortmentId. Writing is
 * switched off through CanWrite.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Talrovel.Material.Articles.Contract.Model;
using Newtonsoft.Json;

namespace Talrovel.Material.Articles.Persistence.JsonConverters
{
    /// <summary>
    /// This converter handles Dictionaries as we need it for 'PricesPerAssortment' in "materialsapi_pricing_<customer>.gz.json"
    /// </summary>
    public class DictionaryWithAssortmentIdKeyConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            // A JSON null yields null rather than an empty dictionary.
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            // Index 1 is the value type; CanConvert only admits two-argument generic dictionary
            // types.
            var valueType = objectType.GetGenericArguments()[1];
            var dictionaryGenericType = typeof(Dictionary<,>).MakeGenericType(typeof(string), valueType);
            var dictionary = (IDictionary)Activator.CreateInstance(dictionaryGenericType);
            serializer.Populate(reader, dictionary);
            var concreteDictionary = (IDictionary)Activator.CreateInstance(CreateConcreteDictionaryType(valueType));
            foreach (DictionaryEntry item in dictionary)
            {
                concreteDictionary.Add(new AssortmentId((string)item.Key), item.Value);
            }

            return concreteDictionary;
        }

        private static Type CreateConcreteDictionaryType(Type valueType)
        {
            return typeof(Dictionary<,>).MakeGenericType(typeof(AssortmentId), valueType);
        }

        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType)
        {
            // Matches by name, so Dictionary`2, IDictionary`2 and IReadOnlyDictionary`2 all
            // qualify when the key type is AssortmentId or derives from it; for an AssortmentId
            // key the concrete Dictionary returned fits each of them.
            return objectType.Name.Contains("Dictionary`2") && typeof(AssortmentId).IsAssignableFrom(GetGenericArgument(objectType));
        }

        private static Type GetGenericArgument(Type objectType)
        {
            var genericArgumentType = objectType.GetGenericArguments()[0];
            return genericArgumentType;
        }
    }
}
