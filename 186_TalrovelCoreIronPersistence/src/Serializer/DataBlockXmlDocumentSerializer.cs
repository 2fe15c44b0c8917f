/*
 * Converts between data blocks and an XML document with a DataBlockList root and one DataBlock
 * element per block. Each element carries id, DataBlockType and version attributes and one child
 * element per property value. Serialize replaces the document's content, and Deserialize reads
 * whatever the document holds, so the file and string serializers load or save that same document
 * around these calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Exceptions;

namespace Talrovel.Core.IronPersistence.Serializer
{
    public class DataBlockXmlDocumentSerializer : IDataBlockSerializer
    {
        public XmlDocument Document { get; }

        public DataBlockXmlDocumentSerializer(XmlDocument document)
        {
            Document = document;
        }

        public IDictionary<string, DataBlock> Deserialize()
        {
            var result = new Dictionary<string, DataBlock>();

            foreach (
                var node in
                Document.SelectNodes("DataBlockList/DataBlock").Cast<XmlElement>())
            {
                // Only the major and minor parts of the version, 2 and 1 from "2.1", together with
                // the type name pick the block class, which Activator needs to have a public
                // parameterless constructor.
                var version = new Version(node.Attributes["version"].Value);
                var dataBlock = (DataBlock)Activator.CreateInstance(DataBlockRegistry.GetDataBlockType(version.Major, version.Minor, node.Attributes["DataBlockType"].Value));

                foreach (PropertyDefinition property in dataBlock.PropertyDefinitions)
                {
                    var name = property.Name;
                    // Only properties the block class defines are read; a missing child element
                    // leaves that property at its initial value, and unknown elements are ignored.
                    XmlNode propertyNode = node.SelectSingleNode(name);
                    if (propertyNode != null)
                    {
                        var type = Nullable.GetUnderlyingType(property.Type) ?? property.Type;
                        // Text is parsed with the invariant culture, so "1.5" reads as a decimal
                        // on any machine. Empty text becomes null only for nullable value types,
                        // because serialized nulls are written as empty elements.
                        dataBlock[name] = type != property.Type && propertyNode.InnerText.Length == 0
                            ? null
                            : Convert.ChangeType(propertyNode.InnerText, type, CultureInfo.InvariantCulture);
                    }
                }

                // Dictionary.Add throws on a repeated id.
                result.Add(node.Attributes["id"].Value, dataBlock);
            }
            return result;
        }

        public void Serialize(IDictionary<string, DataBlock> dataBlocks)
        {
            XmlDocument document = Document;

            // Any earlier content of the document is discarded here.
            document.LoadXml("<?xml version=\"1.0\" ?><DataBlockList/>");

            foreach (var dataBlock in dataBlocks)
            {
                DataBlockDefinitionAttribute definition = DataBlockRegistry.GetDataBlockDefinition(dataBlock.Value);

                XmlElement node = document.CreateElement("DataBlock");
                AddAttribute(node, "id", dataBlock.Key);
                AddAttribute(node, "DataBlockType", definition.Name);
                AddAttribute(node, "version", definition.Version.ToString());

                foreach (var value in dataBlock.Value.Values)
                {
                    var name = value.Key;
                    var childElement = document.CreateElement(name);
                    if (value.Value != null)
                    {
                        childElement.InnerText = Convert.ToString(value.Value, CultureInfo.InvariantCulture);
                    }
                    node.AppendChild(childElement);
                }
                document.DocumentElement.AppendChild(node);
            }
        }

        private static void AddAttribute(XmlElement node, string name, string value)
        {
            XmlAttribute attr = node.OwnerDocument.CreateAttribute(name);
            attr.Value = value;
            node.Attributes.Append(attr);
        }
    }
}
