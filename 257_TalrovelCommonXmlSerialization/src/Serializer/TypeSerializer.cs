/*
 * Stores System.Type values as an attribute holding the assembly-qualified name and reads them
 * back with Type.GetType; the schema declares them as xs:string attributes.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Schema;

namespace Talrovel.Common.XmlSerialization.Serializer
{
    internal class TypeSerializer : IXmlObjectSerializer
    {
        private readonly IXmlSerializer _xmlSerializer;

        public TypeSerializer(IXmlSerializer xmlSerializer)
        {
            _xmlSerializer = xmlSerializer;
        }

        public bool CanHandleType(Type type, bool isListElement)
        {
            return type == typeof(Type);
        }


        public XmlSchemaAnnotated CreateSchemaObject(string name, Type type, XmlSchema xmlSchema)
        {
            return new XmlSchemaAttribute
            {
                Name = name,
                SchemaTypeName = new XmlQualifiedName("xs:string")
            };
        }

        public object DeserializeObject(string name, XmlNode xmlNode, Type targetType)
        {
            // Attribute names are compared case-insensitively, so two attributes that differ only
            // in case make SingleOrDefault throw.
            var attribute = xmlNode?.Attributes.OfType<XmlAttribute>().SingleOrDefault(a => string.Compare(a.Name, name, true, CultureInfo.InvariantCulture) == 0);
            if (attribute == null)
            {
                return null;
            }
            // This overload of Type.GetType returns null when the name cannot be resolved.
            return Type.GetType(attribute.Value);
        }

        public XmlNode SerializeObject(string name, object o, XmlNode parent, Type type)
        {
            var attribute = parent.OwnerDocument.CreateAttribute(name);
            // The assembly-qualified name lets Type.GetType find types outside the calling
            // assembly; o must be a non-null Type.
            attribute.Value = ((Type)o).AssemblyQualifiedName;
            return attribute;
        }
    }
}
