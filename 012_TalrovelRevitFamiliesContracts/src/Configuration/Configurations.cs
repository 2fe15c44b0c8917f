/*
 * Configuration\Properties.xml beside the plug-in: the cultures and, for each, the configurations
 * (data standards) the family generation can use. Names as the XML has them.
 */
using System.IO;
using System.Xml.Serialization;

namespace Talrovel.Revit.Families.Contracts.Configuration
{
    [XmlRoot("configurations")]
    public class configurations
    {
        [XmlElement("culture")]
        public culture[] culture { get; set; }

        public static configurations LoadFromFile(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
                return (configurations)new XmlSerializer(typeof(configurations)).Deserialize(stream);
        }
    }

    public class culture
    {
        [XmlAttribute]
        public string id { get; set; }

        [XmlElement("configuration")]
        public configuration[] configuration { get; set; }
    }

    public class configuration
    {
        [XmlAttribute]
        public string id { get; set; }

        /// <summary>
        /// The data-standard file of this configuration, relative to the Configuration folder.
        /// </summary>
        [XmlAttribute]
        public string file { get; set; }
    }
}
