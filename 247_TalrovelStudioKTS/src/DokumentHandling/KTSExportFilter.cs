/*
 * Saves a KTS document by setting its FileVersion to 7 and XML-serializing its KtsDocumentData to
 * the target file, overwriting any existing file.
 */
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.Studio.Engine.DocumentModel;
using System.IO;
using System.Xml.Serialization;

namespace Talrovel.Studio.KTS.DokumentHandling
{
    public class KtsExportFilter : ExportFilter
    {
        public KtsExportFilter()
            :base(".kts", "KTS System")
        {
        }

        public override void SaveDocument(DocumentBase document, string fileName)
        {
            // The as-cast yields null for a non-KTS document, so the next line would then throw
            // NullReferenceException.
            KtsDocument ktsDocument = document as KtsDocument;
            // The version is set on the live data before writing, so the open document also
            // reports 7 afterwards.
            ktsDocument.Data.FileVersion = 7;
            var serializer = new XmlSerializer(typeof(KtsDocumentData));
            using (TextWriter writer = new StreamWriter(fileName))
            {
                serializer.Serialize(writer, ktsDocument.Data);
            }
        }
    }
}
