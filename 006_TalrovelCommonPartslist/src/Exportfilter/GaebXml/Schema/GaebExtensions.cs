using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Talrovel.KTS.Material.Reports.Materialauszug.ExportFilter.GaebXml
{
    public static class GaebExtensions
    {
        /// <summary>
        /// Schreibt das GAEB-Dokument als UTF-8-XML in einen Stream, der auf den Anfang gestellt ist.
        /// </summary>
        public static MemoryStream CreateStream(this tgGAEB gaeb)
        {
            var stream = new MemoryStream();
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                new XmlSerializer(typeof(tgGAEB)).Serialize(writer, gaeb);
            }
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }
    }
}
