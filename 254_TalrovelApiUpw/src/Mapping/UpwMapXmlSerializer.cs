/*
 * Writes upwmap objects to XML and reads them back using XmlSerializer. Loading from a file opens
 * it read-only and passes the stream to the stream overload, so both load paths deserialize the
 * same way.
 */
using System.IO;
using System.Xml.Serialization;

namespace Talrovel.Api.Upw.Mapping
{
    public static class UpwMapXmlSerializer
    {
        public static void SaveUpwMap(string filename, upwmap map)
        {
            var serializer = new XmlSerializer(typeof(upwmap));
            using (var streamWriter = new StreamWriter(filename))
            {
                serializer.Serialize(streamWriter, map);
                streamWriter.Close();
            }
        }

        public static upwmap LoadUpwMap(string filename)
        {
            // FileShare.ReadWrite lets the map load even while another process has the file open
            // for writing.
            using (var fileStream = new FileStream(
                filename,
                FileMode.Open,
                FileAccess.Read,
                FileShare.ReadWrite))
            {
                return LoadUpwMap(fileStream);
            }
        }

        public static upwmap LoadUpwMap(Stream stream)
        {
            var serializer = new XmlSerializer(typeof(upwmap));
            // XmlSerializer throws InvalidOperationException when the XML does not match the
            // upwmap type.
            return (upwmap)serializer.Deserialize(stream);
        }
    }
}
