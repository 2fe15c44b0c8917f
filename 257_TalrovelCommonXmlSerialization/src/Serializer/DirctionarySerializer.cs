/*
 * Turns read-only dictionaries into XML and back. Each entry becomes a keyValuePair child under an
 * element named for the member. The entry holds the key and value produced by the shared
 * IXmlSerializer, plus keyType and valueType attributes carrying the runtime types' full names.
 * Reading does not use the serializers. It rebuilds each key and value from its attribute string
 * with Convert.ChangeType into the recorded type, then fills a new Dictionary with matching
 * generic arguments. The schema object describes only the repeated keyValuePair element with four
 * string attributes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;

namespace Talrovel.Common.XmlSerialization.Serializer
{
    internal class DirctionarySerializer : IXmlObjectSerializer
    {
        #region Fields

        /// <summary>
        /// Each key and value is passed back to the general serializer, so it takes whatever form
        /// its own type's serializer produces.
        /// </summary>
        private readonly IXmlSerializer _xmlSerializer;
        private const string KeyValuePairName = "keyValuePair";
        private const string KeyName = "key";
        private const string ValueName = "value";
        private const string KeyTypeName = "keyType";
        private const string ValueTypeName = "valueType";

        #endregion Fields

        #region Construction

        public DirctionarySerializer(IXmlSerializer xmlSerializer)
        {
            _xmlSerializer = xmlSerializer;
        }

        #endregion Construction

        #region IXmlObjectSerializer Members

        public bool CanHandleType(Type type, bool isListElement)
        {
            if (type.IsGenericType)
            {
                var d = type.GetGenericTypeDefinition();

                // Matches the interface itself or any generic type whose definition implements it,
                // such as Dictionary<,>. Non-generic dictionaries such as Hashtable return false.
                if (d == typeof(IReadOnlyDictionary<,>) || d.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IReadOnlyDictionary<,>)))
                {
                    return true;
                }
            }

            return false;
        }

        public XmlSchemaAnnotated CreateSchemaObject(string name, Type type, XmlSchema xmlSchema)
        {
            // Allows zero or more keyValuePair elements. Key and value are declared as plain
            // strings whatever their runtime types.
            var keyValuePair = new XmlSchemaElement
            {
                MaxOccursString = "unbounded",
                MinOccurs = decimal.Zero,
                Name = KeyValuePairName
            };

            var complexType = new XmlSchemaComplexType();
            keyValuePair.SchemaType = complexType;

            complexType.Attributes.Add(new XmlSchemaAttribute
            {
                Name = KeyName,
                SchemaTypeName = new XmlQualifiedName("xs:string")
            });

            complexType.Attributes.Add(new XmlSchemaAttribute
            {
                Name = ValueName,
                SchemaTypeName = new XmlQualifiedName("xs:string")
            });

            complexType.Attributes.Add(new XmlSchemaAttribute
            {
                Name = KeyTypeName,
                SchemaTypeName = new XmlQualifiedName("xs:string")
            });


            complexType.Attributes.Add(new XmlSchemaAttribute
            {
                Name = ValueTypeName,
                SchemaTypeName = new XmlQualifiedName("xs:string")
            });


            return keyValuePair;
        }

        public object DeserializeObject(string name, XmlNode xmlNode, Type targetType)
        {
            var e = xmlNode.ChildNodes.OfType<XmlNode>();
            var d = CreateDictionary(targetType);

            foreach (var element in e)
            {
                // The type names are the FullName values written during serialization. For
                // example, keyType System.Int32 with key "5" gives the int 5 through
                // Convert.ChangeType.
                var keyType = Type.GetType(element.Attributes[KeyTypeName].Value);
                var valueType = Type.GetType(element.Attributes[ValueTypeName].Value);
                var keyValue = element.Attributes[KeyName].Value;
                var keyString = element.Attributes[ValueName].Value;

                var key = Convert.ChangeType(keyValue, keyType);
                var value = Convert.ChangeType(keyString, valueType);

                // IDictionary.Add throws on a duplicate key.
                d.Add(key, value);
            }

            return d;
        }

        public XmlNode SerializeObject(string name, object o, XmlNode parent, Type type)
        {
            var d = o as IDictionary;
            var parentElement = parent.OwnerDocument.CreateElement(name);
            parent.AppendChild(parentElement);

            foreach (var key in d.Keys)
            {
                // Entries are appended in the dictionary's key enumeration order.
                var element = parent.GetDocument().CreateElement(KeyValuePairName);
                parentElement.AppendChild(element);

                // The returned node may be an attribute or an element-bearing node;
                // AddElement2Node attaches it to the entry element.
                var keyElement = _xmlSerializer.SerializeObject(KeyName, key, element, true, key.GetType());
                AddElement2Node(keyElement, element);

                var value = d[key];

                var valueNode = _xmlSerializer.SerializeObject(ValueName, value, element, true, value.GetType());
                AddElement2Node(valueNode, element);

                var keyTypeProperty = parent.GetDocument().CreateAttribute(KeyTypeName);
                // Records the key's runtime type, which may differ from the dictionary's declared
                // key type. Deserialization converts to this recorded type.
                keyTypeProperty.Value = key.GetType().FullName;
                element.Attributes.Append(keyTypeProperty);

                var valuetypeProperty = parent.GetDocument().CreateAttribute(ValueTypeName);
                valuetypeProperty.Value = value.GetType().FullName;
                element.Attributes.Append(valuetypeProperty);
            }

            return parentElement;

        }


        #endregion IXmlObjectSerializer Members

        #region Private Members

        private static IDictionary CreateDictionary(Type targetType)
        {
            // For example, a target of IReadOnlyDictionary<string, int> yields a new
            // Dictionary<string, int>. The target must be a closed generic type with two
            // arguments.
            var genericArguments = targetType.GetGenericArguments();

            var definition = typeof(Dictionary<,>);
            var closedConcrete = definition.MakeGenericType(genericArguments);
            return (IDictionary)Activator.CreateInstance(closedConcrete);
        }

        private void AddElement2Node(XmlNode node, XmlNode parentElement)
        {
            // Attributes go onto the entry. For any other node, only its first child is moved, not
            // the node itself.
            if (node is XmlAttribute)
            {
                parentElement.Attributes.Append((XmlAttribute)node);
            }
            else
            {
                parentElement.AppendChild(node.FirstChild);
            }
        }

        #endregion Private Members
    }
}
