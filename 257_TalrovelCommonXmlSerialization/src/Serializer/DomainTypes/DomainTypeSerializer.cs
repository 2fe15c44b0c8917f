/*
 * Shared base for quantity types stored as one XML attribute holding a double in a fixed unit.
 * Subclasses only supply the conversion in each direction; this class does type matching, schema,
 * writing and reading.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Schema;

namespace Talrovel.Common.XmlSerialization.Serializer.DomainTypes
{
    internal abstract class DomainTypeSerializer<TDomainType> : IXmlObjectSerializer
    {
        public bool CanHandleType(Type type, bool isListElement)
        {
            // Exact type match only; derived types are not accepted.
            return type == typeof(TDomainType);
        }

        protected abstract object CreateDomainType(double value);
        protected abstract double GetDomainTypeValue(object domainType);

        public XmlSchemaAnnotated CreateSchemaObject(string name, Type type, XmlSchema xmlSchema)
        {
            return new XmlSchemaAttribute()
            {
                Name = name,
                SchemaTypeName = new XmlQualifiedName("double", XmlSchema.Namespace),
            };
        }

        public object DeserializeObject(string name, XmlNode xmlNode, Type targetType)
        {
            string value = GetValueFromAttribute(xmlNode, name);
            // A missing attribute or the literal text null, which SerializeObject writes for a
            // null value, both give null.
            if (value == null || value == "null")
                return null;
            else
                return CreateDomainType(XmlConvert.ToDouble(value));
        }

        public XmlNode SerializeObject(string name, object o, XmlNode parent, Type type)
        {
            XmlAttribute xmlAttribute = XmlTools.GetDocument(parent).CreateAttribute(name);
            // XmlConvert formats culture-independently, so 2.5 is always written as 2.5, never
            // 2,5.
            xmlAttribute.Value = o == null ? "null" : XmlConvert.ToString(GetDomainTypeValue(o));
            return xmlAttribute;
        }

        private static string GetValueFromAttribute(XmlNode parent, string attributeName)
        {
            // The name match ignores case; two attributes differing only in case make
            // SingleOrDefault throw.
            XmlAttribute xmlAttribute = parent == null ? null : parent.Attributes.OfType<XmlAttribute>().SingleOrDefault(a => string.Compare(a.Name, attributeName, true, CultureInfo.InvariantCulture) == 0);
            return xmlAttribute == null ? null : xmlAttribute.Value;
        }
    }

}
