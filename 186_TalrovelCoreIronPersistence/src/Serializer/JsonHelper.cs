/*
 * Writes data blocks to JSON and reads them back with Json.NET's token writer and reader. The text
 * is one object whose property names are block ids, each holding dataBlockType, version and a
 * values object in which every non-null value appears as a string formatted with the invariant
 * culture. Reading walks the tokens by hand, creates each block from the registry by type name and
 * major and minor version, then converts each string to the declared property type. Json.NET
 * errors and the reader's own format errors come out as IronPersistenceJsonException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Exceptions;
using Newtonsoft.Json;

namespace Talrovel.Core.IronPersistence.Serializer
{
    public static class JsonHelper
    {
        public static string DataBlocksToJson(IDictionary<string, DataBlock> dataBlocks)
        {
            try
            {
                var stringBuilder = new StringBuilder();
                using (JsonWriter writer = new JsonTextWriter(new StringWriter(stringBuilder)))
                {
                    writer.Formatting = Newtonsoft.Json.Formatting.Indented;
                    writer.WriteStartObject();
                    foreach (var dataBlock in dataBlocks)
                    {
                        var definition = dataBlock.Value.Definition;

                        writer.WritePropertyName(dataBlock.Key);
                        writer.WriteStartObject();
                        writer.WritePropertyName("dataBlockType");
                        writer.WriteValue(definition.Name);
                        writer.WritePropertyName("version");
                        writer.WriteValue(definition.Version.ToString());
                        writer.WritePropertyName("values");
                        writer.WriteStartObject();
                        foreach (var value in dataBlock.Value.Values)
                        {
                            // Null values are left out, so on reading such a property keeps the
                            // value a new block starts with.
                            if (value.Value != null)
                            {
                                writer.WritePropertyName(value.Key);
                                // Every value is written as a string, so a decimal 1.5 becomes
                                // "1.5"; this lets ReadValues treat each value token as a string.
                                var str = Convert.ToString(value.Value, CultureInfo.InvariantCulture);
                                writer.WriteValue(str);
                            }
                        }
                        writer.WriteEndObject();
                        writer.WriteEndObject();
                    }
                    writer.WriteEndObject();
                }
                return stringBuilder.ToString();
            }
            catch (JsonException e)
            {
                throw new IronPersistenceJsonException($"Fehler beim Konvertieren der DataBlocks nach JSON: {e.Message}", e);
            }
        }

        public static Dictionary<string, DataBlock> DataBlocksFromJson(string json)
        {
            try
            {
                var reader = new JsonTextReader(new StringReader(json));

                var result = new Dictionary<string, DataBlock>();

                // Moves onto the root's start object. Each property name at this level is a block
                // id, and ReadDataBlock leaves the reader on that block's closing brace, so the
                // next Read reaches the following id or the root's end.
                ReadFrom(reader);
                while (reader.TokenType != JsonToken.None)
                {
                    if (reader.TokenType == JsonToken.PropertyName)
                    {
                        var id = (string)reader.Value;

                        DataBlock dataBlock = ReadDataBlock(reader);
                        // Dictionary.Add throws on a repeated id.
                        result.Add(id, dataBlock);
                    }

                    reader.Read();
                }
                return result;
            }
            catch (IronPersistenceJsonException e)
            {
                // The reader's own format errors are raised again with a message that embeds the
                // JSON text and the original message.
                throw new IronPersistenceJsonException($"Interner Fehler beim Lesen des JSON-Blocks: '{json}' [{e.Message}]");
            }
            catch (JsonException e)
            {
                throw new IronPersistenceJsonException($"Fehler beim Lesen der DataBlocks aus einem JSON Text (json='{json}').", e);
            }
        }

        private static DataBlock ReadDataBlock(JsonTextReader reader)
        {
            string dataBlockType = string.Empty;
            Version version = null;
            DataBlock dataBlock = null;

            ReadFrom(reader);
            // Each case reads its value, and the Read after the switch moves to the next name.
            // Once values is done, that Read lands on the block's closing brace, which ends both
            // loops.
            while (reader.TokenType != JsonToken.EndObject)
            {
                ReadFrom(reader);

                while (reader.TokenType == JsonToken.PropertyName)
                {
                    var propertyName = reader.Value as string;
                    switch (propertyName)
                    {
                        case "dataBlockType":
                            ReadFrom(reader);
                            dataBlockType = (string) reader.Value;
                            break;
                        case "version":
                            ReadFrom(reader);
                            version = new Version((string) reader.Value);
                            break;
                        // values must come after dataBlockType and version, as DataBlocksToJson
                        // writes them, because the block class is looked up from both.
                        case "values":
                            ReadFrom(reader);
                            dataBlock = (DataBlock)
                                Activator.CreateInstance(DataBlockRegistry.GetDataBlockType(version.Major, version.Minor,
                                    dataBlockType));
                            ReadValues(reader, dataBlock);
                            break;
                    }
                    ReadFrom(reader);
                }
            }
            return dataBlock;
        }

        private static void ReadFrom(JsonTextReader reader)
        {
            // A failed Read is an error unless the reader's current token is then the end of an
            // object or array.
            if (!reader.Read() && (reader.TokenType != JsonToken.EndObject) && (reader.TokenType != JsonToken.EndArray))
            {
                throw new IronPersistenceJsonException($"Fehler beim Lesen des JSON-Blocks in Zeile {reader.LineNumber}, Position {reader.LinePosition}.");
            }
        }

        private static void ReadValues(JsonTextReader reader, DataBlock dataBlock)
        {
            ReadFrom(reader);
            while (reader.TokenType != JsonToken.EndObject)
            {
                if (reader.TokenType == JsonToken.PropertyName)
                {
                    var propertyName = (string) reader.Value;
                    ReadFrom(reader);
                    var value = (string) reader.Value;
                    // Names the block class doesn't define are skipped. Nullable types are
                    // converted to their underlying type, and strings are parsed with the
                    // invariant culture to match how they were written.
                    PropertyDefinition propertyDefinition = dataBlock.PropertyDefinitions.SingleOrDefault(pd => pd.Name == propertyName);
                    if (propertyDefinition != null)
                    {
                        var type = Nullable.GetUnderlyingType(propertyDefinition.Type) ?? propertyDefinition.Type;
                        dataBlock[propertyName] = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                    }
                }
                ReadFrom(reader);
            }
        }
    }
}
