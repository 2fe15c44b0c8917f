/*
 * Serializes enum values as attributes holding the member name. In a schema, they are declared
 * through a simple type restricted to the enum's names. CreateSchemaObject first adds that simple
 * type, once per enum name, then returns an attribute referring to it. Reading parses the
 * attribute text back into the target enum.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Schema;

namespace Talrovel.Common.XmlSerialization.Serializer
{
    internal class EnumSerializer : IXmlObjectSerializer
    {
        #region IXmlObjectSerializer Members

        public bool CanHandleType(Type type, bool isListElement)
        {
            return type.IsEnum;
        }

        public XmlSchemaAnnotated CreateSchemaObject(string name, Type type, XmlSchema xmlSchema)
        {
            // This must run first, because the returned attribute's SchemaTypeName refers to the
            // simple type by the enum's short Name.
            CreateEnum(type, xmlSchema);

            return new XmlSchemaAttribute
            {
                Name = name,
                SchemaTypeName = new XmlQualifiedName(type.Name)
            };
        }

        public object DeserializeObject(string name, XmlNode xmlNode, Type targetType)
        {
            var xmlAttribute = xmlNode?.Attributes.OfType<XmlAttribute>()
                .SingleOrDefault(a => string.Compare(a.Name, name, true, CultureInfo.InvariantCulture) == 0);

            if (xmlAttribute == null)
            {
                // A missing attribute, or a null node, gives null rather than a default enum
                // value.
                return null;
            }

            return Enum.Parse(targetType, xmlAttribute.Value);
        }

        public XmlNode SerializeObject(string name, object o, XmlNode parent, Type type)
        {
            var xmlAttribute = parent.OwnerDocument.CreateAttribute(name);
            // For a defined member this yields its name, for example DayOfWeek.Monday gives
            // "Monday", which Enum.Parse reads back.
            xmlAttribute.Value = Convert.ToString(o, CultureInfo.InvariantCulture);

            return xmlAttribute;
        }

        #endregion IXmlObjectSerializer Members

        #region Private Members

        private static void CreateEnum(Type propertyType, XmlSchema xmlSchema)
        {
            // The lookup is by short name only, so two enums with the same Name in different
            // namespaces share one simple type.
            var enumSchemaType = xmlSchema.Items.OfType<XmlSchemaSimpleType>().Any(t => t.Name == propertyType.Name);

            if (enumSchemaType)
            {
                return;
            }

            var restriction = new XmlSchemaSimpleTypeRestriction
            {
                BaseTypeName = new XmlQualifiedName("xs:string")
            };

            foreach (var enumValue in Enum.GetValues(propertyType))
            {
                restriction.Facets.Add(new XmlSchemaEnumerationFacet
                {
                    Value = enumValue.ToString()
                });
            }

            xmlSchema.Items.Add(new XmlSchemaSimpleType
            {
                Name = propertyType.Name,
                Content = restriction
            });
        }

        #endregion Private Members
    }
}
