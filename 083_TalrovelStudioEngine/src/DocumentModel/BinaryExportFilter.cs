/*
 * Export filter that writes a whole DocumentBase into a file with BinaryFormatter, listed under
 * the "bin" extension with a German description.
 */
using System.IO;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public class BinaryExportFilter : ExportFilter
    {
        public BinaryExportFilter()
            : base("bin", "Binärdatei")
        {
        }

        public override void SaveDocument(DocumentBase document, string fileName)
        {
            // FileMode.Create replaces any existing file, and disposing the stream closes it even
            // when serialization throws.
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                serializer.Serialize(stream, document);
            }
        }
    }
}
