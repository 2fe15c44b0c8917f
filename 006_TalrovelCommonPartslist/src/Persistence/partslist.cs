// The XmlSerializer classes of the parts-list file (.partsXml), written from the members
// XmlStücklistenRepository reads and writes.
using System.Xml.Serialization;

namespace Talrovel.Common.Partslist.Persistence
{
    /// <summary>
    /// Root element partslist; each part is written as a repeated part child with no wrapping
    /// element.
    /// </summary>
    [XmlRoot("partslist")]
    public class partslist
    {
        [XmlElement("part")]
        public part[] part { get; set; }

        [XmlAttribute]
        public decimal version { get; set; }
    }

    public class part
    {
        /// <summary>
        /// The arrays start empty rather than null, so a part built in code and serialized still
        /// writes its properties and cadHandles elements, even if they are empty.
        /// </summary>
        [XmlArrayItem("property")]
        public propertiesProperty[] properties { get; set; } = new propertiesProperty[0];

        [XmlArrayItem("handle")]
        public string[] cadHandles { get; set; } = new string[0];

        [XmlAttribute] public string manufacturer { get; set; }
        [XmlAttribute] public string datanorm { get; set; }
        [XmlAttribute] public string description { get; set; }
        [XmlAttribute] public decimal count { get; set; }
        [XmlAttribute] public decimal addition { get; set; }
        /// <summary>
        /// Follows the XmlSerializer Specified pattern: addition is written only while this is
        /// true, and it is set to true after reading when the attribute was present.
        /// </summary>
        [XmlIgnore] public bool additionSpecified { get; set; }
        [XmlAttribute] public string unit { get; set; }
        [XmlAttribute] public string trade { get; set; }
        [XmlAttribute] public string tract { get; set; }
        [XmlAttribute] public string document { get; set; }
        [XmlAttribute] public string documentdisplayname { get; set; }
    }

    public class propertiesProperty
    {
        [XmlAttribute] public string key { get; set; }
        [XmlAttribute] public string value { get; set; }
    }
}
