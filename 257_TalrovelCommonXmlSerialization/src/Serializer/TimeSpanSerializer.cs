/*
 * Stores TimeSpan values as attributes in the XML Schema duration format and reads them back. For
 * example, 90 minutes is written as "PT1H30M", and XmlConvert parses that text back into the same
 * TimeSpan.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Schema;

namespace Talrovel.Common.XmlSerialization.Serializer
{
    internal class TimeSpanSerializer : IXmlObjectSerializer
    {
        public bool CanHandleType(Type type, bool isListElement)
        {
            return type == typeof(TimeSpan);
        }

        public XmlSchemaAnnotated CreateSchemaObject(string name, Type type, XmlSchema xmlSchema)
        {
            // Use is left unset, so the schema keeps its default for this attribute.
            return new XmlSchemaAttribute
            {
                Name = name,
                SchemaTypeName = new XmlQualifiedName("xs:duration")
            };
        }

        public object DeserializeObject(string name, XmlNode xmlNode, Type targetType)
        {
            var value = GetValueFromAttribute(xmlNode, name);

            var timeSpanValue = XmlConvert.ToTimeSpan(value);
            return timeSpanValue;
        }

        public XmlNode SerializeObject(string name, object o, XmlNode parent, Type type)
        {
            // The attribute is created from the parent's owner document, so the parent must belong
            // to a document.
            var xmlAttribute = parent.OwnerDocument.CreateAttribute(name);

            xmlAttribute.Value = XmlConvert.ToString((TimeSpan)o);

            return xmlAttribute;
        }

        private static string GetValueFromAttribute(XmlNode parent, string attributeName)
        {
            // The name is matched case-insensitively, and the result is null when the node or the
            // attribute is missing.
            var attribute = parent?.Attributes.OfType<XmlAttribute>()
                .SingleOrDefault(a => String.Compare(a.Name, attributeName, true, CultureInfo.InvariantCulture) == 0);

            return attribute?.Value;
        }
    }
}
