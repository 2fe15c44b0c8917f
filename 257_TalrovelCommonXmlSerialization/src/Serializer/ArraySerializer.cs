/*
 * Handles every array type for the shared IXmlSerializer and calls back into it for each element.
 * For a schema, it adds a complex type named after the property plus "List", holding an optional,
 * unbounded sequence of the element type, and adds it once per schema. Writing creates one wrapper
 * element with a child for each non-null item. Reading walks the wrapper's children, resolves each
 * one by registered type name and builds a typed array.
 */
namespace Talrovel.Common.XmlSerialization.Serializer
{
    #region Using Directives

    using System;
    using System.Collections;
    using System.Globalization;
    using System.Linq;
    using System.Xml;
    using System.Xml.Schema;

    #endregion

    internal class ArraySerializer : IXmlObjectSerializer
    {
        private readonly IXmlSerializer _xmlSerializer;

        public ArraySerializer(IXmlSerializer xmlSerializer)
        {
            _xmlSerializer = xmlSerializer;
        }

        /// <summary>
        /// Every array is accepted, whatever the value of isListElement.
        /// </summary>
        public bool CanHandleType(Type type, bool isListElement) => type.IsArray;

        public XmlSchemaAnnotated CreateSchemaObject(string name, Type type, XmlSchema xmlSchema)
        {
            var arrayName = name + "List";

            // Example: the name "Items" looks for a complex type "ItemsList". If one already
            // exists, it is reused and only the property element below is returned.
            if (!xmlSchema.Items.OfType<XmlSchemaComplexType>().Any(c => c.Name == arrayName))
            {
                //
                // Create new element
                //
                var elemType = type.GetElementType();
                // The shared serializer builds the element definition with the final flag set. The
                // result must be an XmlSchemaElement, or the cast throws.
                var element = (XmlSchemaElement)_xmlSerializer.CreateSchemaObject(elemType.Name, elemType, null, xmlSchema, true);

                //
                // Allow all occurences
                //
                element.MaxOccursString = "unbounded";
                // Together with "unbounded", this allows zero or more items, so an empty array is
                // valid.
                element.MinOccurs = decimal.Zero;

                //
                // Create sequence
                //
                var sequence = new XmlSchemaSequence();
                sequence.Items.Add(element);

                //
                // Wrap sequence in complex element
                //
                var complexType = new XmlSchemaComplexType { Name = arrayName };

                if (sequence.Items.Count > 0)
                {
                    complexType.Particle = sequence;
                }

                xmlSchema.Items.Add(complexType);
            }

            // Whether the type was just added or reused, the property becomes an element of the
            // List type.
            return new XmlSchemaElement { Name = name, SchemaTypeName = new XmlQualifiedName(arrayName) };
        }

        public object DeserializeObject(string name, XmlNode xmlNode, Type targetType)
        {
            var nodes = xmlNode.ChildNodes.OfType<XmlNode>();

            var list = new ArrayList();
            foreach (var node in nodes)
            {
                // Child names are matched case-insensitively against registered type names.
                // Children with no match are skipped, and SingleOrDefault throws if two registered
                // types match.
                var type = _xmlSerializer.Types.SingleOrDefault(t => string.Compare(t.Name, node.Name, true, CultureInfo.InvariantCulture) == 0);
                if (type == null)
                {
                    continue;
                }

                var lowerName = node.Name.ToLower();
                // Scalar items carry their value in their first attribute, as written by the
                // attribute branch of SerializeObject. A missing attribute gives an empty string,
                // which the double and int parses reject with FormatException.
                var value = node.Attributes.Count > 0 ? node.Attributes[0].Value : string.Empty;

                if (lowerName == "string")
                {
                    list.Add(value);
                }
                else if (lowerName == "double")
                {
                    // Parsed with the invariant culture, so "1.5" reads as one and a half on any
                    // machine.
                    list.Add(double.Parse(value, CultureInfo.InvariantCulture));
                }
                else if (lowerName == "int")
                {
                    list.Add(int.Parse(value));
                }
                else
                {
                    // Any other registered type is read recursively by the shared serializer.
                    list.Add(_xmlSerializer.DeserializeObject(node, type));
                }
            }

            // ToArray with the element type produces a typed array, for example Double[] for a
            // double[] target. An item that can't be stored as that type throws
            // InvalidCastException.
            return list.ToArray(targetType.GetElementType());
        }

        public XmlNode SerializeObject(string name, object o, XmlNode parent, Type type)
        {
            var a = o as Array;
            // Brackets are stripped, so a name like "Double[]" becomes the valid element name
            // "Double".
            var realTypeName = name.Replace("[", "").Replace("]", "");

            var element = parent.OwnerDocument.CreateElement(realTypeName);
            parent.AppendChild(element);

            // ReSharper disable PossibleNullReferenceException
            foreach (var i in a)
            {
                // Null items are left out of the output.
                if (i != null)
                {
                    // Each item is written under the array type's name without brackets, using the
                    // item's runtime type.
                    var node = _xmlSerializer.SerializeObject(type.Name.Replace("[", "").Replace("]", ""), i, element, true, i.GetType());

                    // Scalars come back as a detached attribute, which is wrapped in an element
                    // named after the item's runtime type. Example: 2.5 in an array of type
                    // Double[] becomes <Double Double="2.5"/>.
                    if (node is XmlAttribute attribute)
                    {
                        var secondElement = parent.OwnerDocument.CreateElement(i.GetType().Name);
                        secondElement.Attributes.Append(attribute);
                        element.AppendChild(secondElement);
                    }
                    else
                    {
                        // Otherwise only the first child of the returned node is moved into the
                        // wrapper.
                        element.AppendChild(node.FirstChild);
                    }
                }
            }

            // ReSharper restore PossibleNullReferenceException

            return element;
        }
    }
}
