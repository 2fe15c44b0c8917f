/*
 * Serializes a Produktfolge as XML into the given file. FileMode.Create replaces any existing
 * file, and the using block closes the stream even when serialization throws.
 */
using Talrovel.KTS.Products.Produktfolgen.Model;
using System.IO;
using System.Xml.Serialization;


namespace Talrovel.Studio.ProduktFolgenEditor.Repositories
{
    class KtsProduktFolgenWriter
    {

        public static void WriteProduktFolge(Produktfolge produktfolge, string filename)
        {
            using (var fileStream = new FileStream(filename, FileMode.Create))
            {
                var serializer = new XmlSerializer(typeof(Produktfolge));
                serializer.Serialize(fileStream, produktfolge);
            }
        }
    }
}
