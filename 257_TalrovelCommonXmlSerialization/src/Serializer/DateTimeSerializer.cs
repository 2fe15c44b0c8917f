/*
 * Maps DateTime values to and from a single XML attribute, and declares that attribute as
 * xs:dateTime in a schema. Writing converts to local time with its offset, as in the example
 * below. Reading finds the attribute by a case-insensitive name match and parses its text with
 * XmlConvert.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Linq;
using System.Globalization;

namespace Talrovel.Common.XmlSerialization.Serializer
{
    // Example: <?xml version="1.0" encoding="utf-8"?>
    // <Specialty xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" name="doktor" dateOfExpiration="2023-05-02T09:37:56.9321809+01:00" dateOfValidity="2018-05-02T09:37:56.5604173+01:00" />

    /// <summary>
    /// Serializes a DateTime.
    /// </summary>
    internal class DateTimeSerializer : IXmlObjectSerializer
    {
        #region IXmlObjectSerializer Members

        public bool CanHandleType(Type type, bool isListElement)
        {
            // Matches DateTime exactly, so a nullable DateTime is not handled here.
            return type == typeof(DateTime);
        }

        public XmlSchemaAnnotated CreateSchemaObject(string name, Type type, XmlSchema xmlSchema)
        {
            return new XmlSchemaAttribute
            {
                Name = name,
                SchemaTypeName = new XmlQualifiedName("xs:dateTime")
            };
        }

        public object DeserializeObject(string name, XmlNode xmlNode, Type targetType)
        {
            var xs = GetValueFromAttribute(xmlNode, name);

            return XmlConvert.ToDateTime(xs);
        }

        public XmlNode SerializeObject(string name, object o, XmlNode parent, Type type)
        {
            var xmlAttribute = parent.OwnerDocument.CreateAttribute(name);

            // Local mode converts the value to local time and appends the offset, as in
            // 2018-05-02T09:37:56.5604173+01:00.
            xmlAttribute.Value = XmlConvert.ToString((DateTime)o, XmlDateTimeSerializationMode.Local);

            return xmlAttribute;
        }

        #endregion IXmlObjectSerializer Members

        // Get the value of a specific attribute
        private static string GetValueFromAttribute(XmlNode parent, string attributeName)
        {
            // The match ignores case, so an attribute named DateOfValidity matches dateOfValidity.
            // Two attributes that differ only in case make SingleOrDefault throw. A null parent
            // yields null.
            var xmlAttribute = parent?.Attributes
                .OfType<XmlAttribute>()
                .SingleOrDefault(a => string.Compare(a.Name, attributeName, true, CultureInfo.InvariantCulture) == 0);

            return xmlAttribute?.Value;
        }
    }
}
