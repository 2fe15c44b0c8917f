/*
 * A data standard: for product groups given by the start of their TGA number, the OmniClass code and
 * the family parameters to create (a fixed value, or a mapping expression on the TGA record).
 */
using System.IO;
using System.Xml.Serialization;
using Autodesk.Revit.DB;

namespace Talrovel.Revit.Families.Contracts.Configuration.DataStandards
{
    [XmlRoot("datastandard")]
    public class datastandard
    {
        [XmlElement("propertyset")]
        public propertyset[] propertyset { get; set; }

        public static datastandard LoadFromFile(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
                return (datastandard)new XmlSerializer(typeof(datastandard)).Deserialize(stream);
        }
    }

    public class propertyset
    {
        /// <summary>
        /// The start of the TGA numbers this set applies to; empty applies to all.
        /// </summary>
        [XmlAttribute]
        public string tga { get; set; }

        [XmlAttribute]
        public string omniclass { get; set; }

        [XmlElement("property")]
        public property[] property { get; set; }
    }

    public class property
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public GenerationParameterType type { get; set; }

        [XmlAttribute]
        public BuiltInParameterGroup group { get; set; }

        [XmlAttribute]
        public bool instance { get; set; }

        [XmlAttribute]
        public bool reporting { get; set; }

        [XmlAttribute]
        public string mapping { get; set; }

        [XmlAttribute]
        public string value { get; set; }
    }
}
