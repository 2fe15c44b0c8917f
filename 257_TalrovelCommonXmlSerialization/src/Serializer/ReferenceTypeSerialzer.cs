/*
 * Writes, reads and describes in XML Schema every reference type except string, by reflecting over
 * its properties and handing each property value back to the shared IXmlSerializer.
 * SerializeObject makes an outer element named after the member, holding one inner element that
 * carries the properties and, if needed, an xsi:type attribute. DeserializeObject reverses this:
 * it finds the class through xsi:type or the inner element's name, looked up in the serializer's
 * Types list. CreateSchemaObject registers a complex type per class, with known non-generic base
 * classes as extensions, and returns an element that refers to it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;

namespace Talrovel.Common.XmlSerialization.Serializer
{
    internal class ReferenceTypeSerialzer : IXmlObjectSerializer
    {
        public const string TypeAttributeName = "xsi:type";
        public const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";
        private readonly IXmlSerializer _xmlSerializer;

        public ReferenceTypeSerialzer(IXmlSerializer xmlSerializer)
        {
            _xmlSerializer = xmlSerializer;
        }

        public bool CanHandleType(Type type, bool isListElement)
        {
            // Arrays and interfaces pass this test too; isListElement is ignored.
            return !type.IsValueType && type != typeof(string);
        }

        public XmlSchemaAnnotated CreateSchemaObject(string name, Type type, XmlSchema xmlSchema)
        {
            // The element below refers to the complex type by the class's simple name, so that
            // type is created first; repeated calls add nothing new.
            ComplexTypeFromObject(type, xmlSchema);

            XmlSchemaElement schemaelement = new XmlSchemaElement
            {
                Name = name,
                SchemaTypeName = new XmlQualifiedName(type.Name)
            };
            return schemaelement;
        }

        public object DeserializeObject(string name, System.Xml.XmlNode xmlNode, Type targetType)
        {
            // SingleOrDefault throws if the outer element has more than one child node, text or
            // whitespace included. An empty outer element, as written for null, yields null.
            var referenceNode = xmlNode?.ChildNodes.OfType<XmlNode>().SingleOrDefault();
            if (referenceNode == null)
            {
                return null;
            }
            // If the Type name not set ('null'), then use the current node name (e.g.'Item'), instead.
            var typeName = referenceNode.Attributes[TypeAttributeName]?.Value ?? referenceNode.Name;
            // Matching uses the simple name only, so Single throws when no registered type, or
            // more than one, has that name.
            var type = _xmlSerializer.Types.Single(t => t.Name == typeName);
            return _xmlSerializer.DeserializeObject(referenceNode, type);
        }
        public XmlNode SerializeObject(string name, object o, XmlNode parent, Type type)
        {
            var elem = parent.GetDocument().CreateElement(name);

            if (o != null)
            {
                var objectType = o.GetType();
                var childElem = parent.GetDocument().CreateElement(name);
                elem.AppendChild(childElem);
                // A property named Shape holding a Circle gets xsi:type="Circle". When the names
                // match, the attribute is left out and reading falls back to the element name.
                if (objectType.Name != name)
                {
                    childElem.AddAttribute(TypeAttributeName, objectType.Name, XsiNamespace);
                }

                // Indexers are skipped because GetValue(o) passes no index arguments.
                PropertyInfo[] properties = objectType.GetProperties()
                    .Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();
                foreach (var property in properties)
                {
                    // add serialized propertynode to parent
                    childElem
                        .AppendNode(_xmlSerializer.SerializeObject(property.Name, property.GetValue(o), childElem, false, property.PropertyType));
                }
            }
            return elem;
        }

        private void ComplexTypeFromObject(Type type, XmlSchema xmlSchema)
        {
            if (xmlSchema.Items.OfType<XmlSchemaComplexType>().Any(e => e.Name == type.Name))
            {
                return;
            }

            XmlSchemaComplexType baseRefSchema = new XmlSchemaComplexType { Name =  type.Name };
            // The type is added before its properties are processed, so a property of the same
            // class returns early at the check above instead of recursing without end.
            xmlSchema.Items.Add(baseRefSchema);
            XmlSchemaComplexContentExtension baseComplexContentsExtension = null;

            // A generic base is not written as an extension; instead every property, inherited
            // ones included, is listed directly below.
            var isGenericBaseType = type.BaseType?.IsGenericType ?? false;

            if (type.BaseType != null &&
                _xmlSerializer.Types.Contains(type.BaseType) &&
                !isGenericBaseType)
            {
                baseComplexContentsExtension = new XmlSchemaComplexContentExtension
                {
                    BaseTypeName = new XmlQualifiedName(type.BaseType.Name),
                };

                ComplexTypeFromObject(type.BaseType, xmlSchema);
                baseRefSchema.ContentModel = new XmlSchemaComplexContent { Content = baseComplexContentsExtension };
            }

            XmlSchemaSequence schemaSequence = new XmlSchemaSequence();

            var properties = type.GetProperties()
                .Where(prop => prop.DeclaringType == type || isGenericBaseType);

            foreach (var property in properties)
            {
                var element = _xmlSerializer.CreateSchemaObject(property.Name, property.PropertyType, type, xmlSchema, false);

                if (element is XmlSchemaAttribute)
                {
                    if (baseComplexContentsExtension != null)
                    {
                        baseComplexContentsExtension.Attributes.Add(element);
                    }
                    else
                    {
                        baseRefSchema.Attributes.Add(element);
                    }
                }
                else if (property.PropertyType.IsArray)
                {
                    schemaSequence.Items.Add(element);
                }
                else
                {
                    // Each non-array element property is wrapped in a shared named type. For
                    // List<Int32>, "List`1" plus "_Int32" becomes "List1_Int32_Property".
                    var propertyName = property.PropertyType.Name;
                    if (property.PropertyType.IsGenericType)
                    {
                        propertyName += "_" + string.Join("_",
                                property.PropertyType.GenericTypeArguments.Select(t => t.Name));
                    }

                    propertyName = propertyName.Replace("`", "") + "_Property";

                    var complexTypeExists = xmlSchema.Items.OfType<XmlSchemaComplexType>().Any(e => e.Name == propertyName);
                    if (!complexTypeExists)
                    {
                        XmlSchemaComplexType propertyComplexType = new XmlSchemaComplexType { Name = propertyName };
                        XmlSchemaSequence propertySequence = new XmlSchemaSequence();

                        propertySequence.Items.Add(element);
                        propertyComplexType.Particle = propertySequence;
                        xmlSchema.Items.Add(propertyComplexType);
                    }

                    // The property element points at the wrapper type, which mirrors the outer and
                    // inner elements that SerializeObject writes.
                    schemaSequence.Items.Add(new XmlSchemaElement
                    {
                        Name = property.Name,
                        SchemaTypeName = new XmlQualifiedName(propertyName)
                    });
                }
            }

            // An empty sequence is not attached. When there is a base, the sequence goes on the
            // extension so it follows the inherited content.
            if (schemaSequence.Items.Count > 0)
            {
                if (baseComplexContentsExtension != null)
                {
                    baseComplexContentsExtension.Particle = schemaSequence;
                }
                else
                {
                    baseRefSchema.Particle = schemaSequence;
                }
            }
        }
    }
}
