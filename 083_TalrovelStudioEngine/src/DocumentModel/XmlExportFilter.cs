/*
 * Export filter that writes a document as indented XML with XmlSerializer; subclasses can override
 * Serialize to change the content while keeping the file handling.
 */
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public class XmlExportFilter : ExportFilter
    {
        public XmlExportFilter(string fileExtension, string fileDescription)
            : base(fileExtension, fileDescription)
        {
        }

        public override void SaveDocument(DocumentBase document, string fileName)
        {
            var settings = new XmlWriterSettings
                               {
                                   Indent = true,
                                   IndentChars = "  ",
                               };

            // XmlWriter.Create replaces an existing file, and disposing the writer flushes and
            // closes it.
            using (var writer = XmlWriter.Create(fileName, settings))
            {
                Serialize(document, writer);
            }
        }

        public virtual void Serialize(DocumentBase document, XmlWriter writer)
        {
            // The serializer is built from the runtime type, so derived documents serialize with
            // their own members.
            var serializer = new XmlSerializer(document.GetType());
            serializer.Serialize(writer, document);
        }
    }
}
