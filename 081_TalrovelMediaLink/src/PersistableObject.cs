/*
 * Base type whose static helpers read objects of a derived type from XML text or files and write
 * them back, using an XmlSerializer built for the type argument T.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Talrovel.MediaLink
{
    public class PersistableObject
    {
        public static T LoadFromFile<T>(string fileName) where T : PersistableObject, new()
        {
            using (FileStream fs = File.OpenRead(fileName))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                T objectFromXml = xmlSerializer.Deserialize(fs) as T;

                return objectFromXml;
            }
        }

        public static T LoadFromString<T>(string text) where T : PersistableObject, new()
        {
            using (TextReader tr = new StringReader(text))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                // Malformed XML or a wrong root element throws InvalidOperationException, which
                // the repository's load turns into false.
                T objectFromXml = xmlSerializer.Deserialize(tr) as T;

                return objectFromXml;
            }
        }

        public static void SaveToFile<T>(string fileName, object objectToSerialize) where T : PersistableObject
        {
            // FileMode.Create overwrites any existing file.
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                XmlWriterSettings ws = new XmlWriterSettings
                {
                    Encoding = Encoding.GetEncoding("utf-8"),
                    Indent = true
                };

                using (XmlWriter xw = XmlWriter.Create(fs, ws))
                {
                    // The serializer is built for T, so objectToSerialize must be of type T or
                    // Serialize throws.
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                    xmlSerializer.Serialize(xw, objectToSerialize);
                }
            }
        }
    }
}
