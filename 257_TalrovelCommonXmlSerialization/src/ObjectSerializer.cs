/*
 * Wraps the internal Serializer.XmlSerializer, which is built once from a list of types, and
 * offers three operations: object to XmlDocument, XmlDocument back to a typed object, and XSD for
 * a type. Building a schema emits a definition for every non-generic registered type, then one for
 * the requested type, then adds a root element. Schema-object events from the inner serializer are
 * raised again from this object, with this object as the sender.
 */
namespace Talrovel.Common.XmlSerialization
{
    #region Using Directives

    using System;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using JetBrains.Annotations;
    using Serializer;

    #endregion

    [PublicAPI]
    public class ObjectSerializer
    {
        private readonly Serializer.XmlSerializer _xmlSerializer;

        public ObjectSerializer(Type[] types)
        {
            _xmlSerializer = new Serializer.XmlSerializer(types);
            _xmlSerializer.SchemaObjectCreated += _xmlSerializer_SchemaObjectCreated;
        }

        public event EventHandler<CreateXmlSchemaObjectEventArgs>? SchemaObjectCreated;

        public T DeserializeXmlDocumentObject<T>(XmlDocument xmlDocument)
        {
            var documentElement = xmlDocument.DocumentElement;
            // The cast to T throws InvalidCastException if the inner serializer returns an object
            // of another type.
            return (T)_xmlSerializer.DeserializeObject(documentElement, typeof(T));
        }

        public XmlSchema SchemaFromType(string version, Type type, string? targetNamespace = null)
        {
            var namespaceString = targetNamespace != null ? $"http://schemas.example/{targetNamespace}.xsd" : null;

            var xmlSchema = new XmlSchema
            {
                ElementFormDefault = XmlSchemaForm.Qualified,
                AttributeFormDefault = XmlSchemaForm.Unqualified,
                Version = version,
                TargetNamespace = namespaceString
            };

            var namespaces = new XmlSerializerNamespaces();
            if (namespaceString != null)
            {
                namespaces.Add(string.Empty, namespaceString);
                namespaces.Add("mstns", namespaceString);
            }

            namespaces.Add("xsd", "http://schemas.example");

            xmlSchema.Namespaces = namespaces;

            // Registered types are emitted first and the requested type after them, so definitions
            // that already exist are found by name rather than added twice.
            foreach (var t in _xmlSerializer.Types.Where(t => !t.IsGenericType))
            {
                _xmlSerializer.CreateSchemaObject(t.Name, t, null, xmlSchema, false);
            }

            _xmlSerializer.CreateSchemaObject(type.Name, type, null, xmlSchema, false);

            // The root element takes the requested type's name and uses an unprefixed type
            // reference with that same name.
            var element = new XmlSchemaElement { Name = type.Name, SchemaTypeName = new XmlQualifiedName(type.Name) };
            xmlSchema.Items.Add(element);

            using (var memoryStream = new MemoryStream())
            {
                // Writing the schema and reading it back yields a newly parsed XmlSchema. Because
                // Read gets a null handler, it throws on schema errors.
                xmlSchema.Write(memoryStream);
                memoryStream.Seek(0, SeekOrigin.Begin);
                return XmlSchema.Read(memoryStream, null);
            }
        }

        public XmlDocument SerializeObjectToXmlDocument(object o)
        {
            var doc = new XmlDocument();
            // The declaration is appended before the root element, so it comes first in the
            // document.
            var declaration = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(declaration);

            // The inner serializer works inside doc. The first child of the node it returns
            // becomes the root, named after the object's runtime type.
            var serializedObject = _xmlSerializer.SerializeObject(o.GetType().Name, o, doc, false, o.GetType()).FirstChild;

            // Declared on the root, so xsi attributes anywhere below it resolve.
            var xmlns = doc.CreateAttribute("xmlns:xsi");
            xmlns.Value = "http://www.w3.org/2001/XMLSchema-instance";

            serializedObject.Attributes.Append(xmlns);
            doc.AppendChild(serializedObject);
            return doc;
        }

        public void WriteSchemaFile(string filename, string version, Type type, string? targetNamespace = null)
        {
            var schema = SchemaFromType(version, type, targetNamespace);

            // FileMode.Create overwrites any existing file with the same name.
            using (var fs = new FileStream(filename, FileMode.Create))
            {
                schema.Write(fs);
            }
        }

        private void _xmlSerializer_SchemaObjectCreated(object sender, CreateXmlSchemaObjectEventArgs e)
        {
            SchemaObjectCreated?.Invoke(this, e);
        }
    }
}
