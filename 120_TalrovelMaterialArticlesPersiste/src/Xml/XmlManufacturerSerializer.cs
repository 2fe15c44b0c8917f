/*
 * Converts Manufacturer objects to and from XML by way of JSON. Writing turns a ManufacturerDto
 * into JSON, wraps it under a manufacturer key and lets Json.NET turn that into an XML document.
 * Reading goes the other way: it picks the manufacturer element, converts it to JSON, cuts off the
 * wrapper and deserializes the DTO. The string and file helpers only route data through the two
 * stream methods.
 */
using System.IO;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Persistence.Xml.DataTransferObjects;
using Newtonsoft.Json;

namespace Talrovel.Material.Articles.Persistence.Xml
{
    public static class XmlManufacturerSerializer
    {
        private const string ManufacturerKey = "manufacturer";
        /// <summary>
        /// Json.NET accepts the unquoted key. Reading depends on this prefix being 16 characters
        /// long, the same length as {"manufacturer": that SerializeXmlNode emits, because only the
        /// lengths are used there.
        /// </summary>
        private const string ManufacturerPrefix = "{ " + ManufacturerKey +": ";
        private const string ManufacturerSuffix = "}";

        public static string ToXmlString(this Manufacturer manufacturer)
        {
            var stream = new MemoryStream();
            WriteManufacturer(stream, manufacturer);
            stream.Flush();
            // The stream must be rewound after writing, or the reader would start at the end and
            // return an empty string.
            stream.Position = 0;
            var outStream = new StreamReader(stream);
            return outStream.ReadToEnd();
        }

        public static void WriteManufacturer(Stream outStream, Manufacturer manufacturer)
        {
            var json = JsonConvert.SerializeObject(ManufacturerDto.Create(manufacturer));
            // With no root name given, the single wrapper property becomes the manufacturer root
            // element, and each DTO property becomes a child element.
            var xml = JsonConvert.DeserializeXmlNode(ManufacturerPrefix + json + ManufacturerSuffix);
            xml.Save(outStream);
        }

        public static void WriteManufacturer(string xmlFilename, Manufacturer manufacturer)
        {
            var xmlString = ToXmlString(manufacturer);
            File.WriteAllText(xmlFilename, xmlString);
        }

        public static Manufacturer ReadManufacturer(Stream inStream, string logoFilename)
        {
            var doc = new System.Xml.XmlDocument();
            // A null resolver means no external DTDs or entities are fetched while the document is
            // loaded.
            doc.XmlResolver = null;
            doc.Load(inStream);
            var singleElement = doc.SelectSingleNode(ManufacturerKey);
            var json = JsonConvert.SerializeXmlNode(singleElement);
            // For a JSON string of length 40, this keeps the 23 characters from index 16, which
            // drops the wrapper and its closing brace and leaves the inner DTO object.
            var payload = json.Substring(ManufacturerPrefix.Length, json.Length - ManufacturerPrefix.Length - ManufacturerSuffix.Length);
            var dto = JsonConvert.DeserializeObject<ManufacturerDto>(payload);
            return dto.ToManufacturer(logoFilename);
        }

        public static Manufacturer FromString(string xml, string logoFilename)
        {
            var bytes = System.Text.Encoding.UTF8.GetBytes(xml);
            var stream = new MemoryStream(bytes);
            return ReadManufacturer(stream, logoFilename);
        }
    }
}
