/*
 * Helpers for building, loading, saving and validating XML and XSD. The extension methods attach
 * nodes and attributes through the owning document. The schema helpers read schema files without
 * resolving external resources and write them as UTF-8. Validation reports the first problem by
 * throwing an XmlException from the shared handler.
 */
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace Talrovel.Common.XmlSerialization
{
    public static class XmlTools
    {
        #region Public Members

        public static void AddAttribute(this XmlElement element, string name, string value, string ns = null)
        {
            var a = element.GetDocument().CreateAttribute(name, ns);
            a.Value = value;
            element.Attributes.Append(a);
        }

        public static void AppendNode(this XmlElement element, XmlNode node)
        {
            if (node != null)
            {
                // AppendChild can't add attributes, so they go into the attribute collection. A
                // null node is ignored.
                if (node is XmlAttribute xmlAttribute)
                {
                    element.Attributes.Append(xmlAttribute);
                }
                else
                {
                    element.AppendChild(node);
                }
            }
        }

        public static XmlDocument GetDocument(this XmlNode node)
        {
            // An XmlDocument's OwnerDocument is null, so the document itself is returned.
            if (node is XmlDocument document)
            {
                return document;
            }

            return node.OwnerDocument;
        }

        public static XmlSchema LoadSchemaFromFile(string filename)
        {
            using (var xtr = new XmlTextReader(filename))
            {
                // A null resolver stops includes, imports and DTDs from being fetched.
                xtr.XmlResolver = null;
                return XmlSchema.Read(xtr, ValidationEventHandler);
            }
        }

        public static void SaveSchemaFromFile(XmlSchema schema, string fn)
        {
            using (var xtr = new XmlTextWriter(fn, Encoding.UTF8))
            {
                schema.Write(xtr);
            }
        }

        public static void ValidateXmlDocument(string filename, string schemaFileName)
        {
            var schema = LoadSchemaFromFile(schemaFileName);
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(filename);
            ValidateXmlDocument(doc, schema);
        }

        public static void ValidateXmlDocument(XmlDocument document, XmlSchema schema)
        {
            var schemaSet = new XmlSchemaSet();
            schemaSet.Add(schema);
            // Validating a clone keeps the schema set, and any schema information validation adds,
            // off the caller's document.
            var clone = (XmlDocument)document.Clone();
            clone.Schemas = schemaSet;
            clone.Validate(ValidationEventHandler);
        }

        #endregion Public Members

        #region Private Members

        private static void ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            // Warnings and errors alike stop reading or validation at the first event.
            throw new XmlException(e.Message);
        }

        #endregion Private Members
    }
}
