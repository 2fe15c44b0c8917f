/*
 * Writes and reads plain strings as optional XML attributes. A null string writes no attribute,
 * and a missing attribute reads back as null, so absence stands for null in both directions.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Schema;

namespace Talrovel.Common.XmlSerialization.Serializer
{
    internal class StringSerializer : IXmlObjectSerializer
    {
        private readonly XmlSerializer _xmlSerializer;

        public StringSerializer(XmlSerializer xmlSerializer)
        {
            _xmlSerializer = xmlSerializer;
        }

        public bool CanHandleType(Type type, bool isListElement)
        {
            return type == typeof(string);
        }

        public XmlSchemaAnnotated CreateSchemaObject(string name, Type type, XmlSchema xmlSchema)
        {
            return new XmlSchemaAttribute
            {
                Name = name,
                SchemaTypeName = new XmlQualifiedName("xs:string"),
                Use = XmlSchemaUse.Optional
            };
        }

        public object DeserializeObject(string name, XmlNode xmlNode, Type targetType)
        {
            return GetValueFromAttribute(xmlNode, name);
        }

        public XmlNode SerializeObject(string name, object o, XmlNode parent, Type type)
        {
            // Returning null means no attribute is created for a null value.
            if (o == null)
                return null;

            var doc = XmlTools.GetDocument(parent);
            var xmlAttribute = doc.CreateAttribute(name);
            xmlAttribute.Value = o.ToString();
            return xmlAttribute;
        }

        private static string GetValueFromAttribute(XmlNode parent, string attributeName)
        {
            // Returns null when the node is null or has no matching attribute. The match ignores
            // case, and SingleOrDefault throws if two attributes match.
            var attribute = parent?.Attributes.OfType<XmlAttribute>()
                .SingleOrDefault(a => String.Compare(a.Name, attributeName, true, CultureInfo.InvariantCulture) == 0);

            return attribute?.Value;
        }
    }
}
