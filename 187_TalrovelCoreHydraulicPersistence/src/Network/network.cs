/*
 * Class tree that XmlSerializer maps onto the stored network file: lowercase property names become
 * element and attribute names unchanged, scalars become attributes, and each array becomes a
 * wrapper element around one item element per entry. A component carries its connections and one
 * properties block, a section carries only a properties block, and results is a list of further
 * properties blocks. Every properties block is a type and version plus a flat list of id/value
 * string pairs, so typed values have to be converted to and from strings outside these classes.
 */
using System.Xml.Serialization;

namespace Talrovel.Core.Hydraulic.Persistence.Network
{
    /// <summary>
    /// XML document of a stored pipe network, as NetworkXmlSerializer writes and reads it:
    /// nodes, components with their connections and properties, sections and results.
    /// </summary>
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class network
    {
        [XmlArrayItem(IsNullable = false)]
        public node[] nodes { get; set; }

        [XmlArrayItem(IsNullable = false)]
        public component[] components { get; set; }

        [XmlArrayItem(IsNullable = false)]
        public section[] sections { get; set; }

        [XmlArrayItem("properties", IsNullable = false)]
        public properties[] results { get; set; }
    }

    public class node
    {
        [XmlAttribute] public string id { get; set; }
        [XmlAttribute] public string medium { get; set; }
        [XmlAttribute] public double x { get; set; }
        [XmlAttribute] public double y { get; set; }
        [XmlAttribute] public double z { get; set; }
    }

    public class component
    {
        [XmlAttribute] public string id { get; set; }
        [XmlAttribute] public string type { get; set; }
        [XmlAttribute] public string displayname { get; set; }
        [XmlAttribute] public string symbolId { get; set; }

        [XmlArrayItem(IsNullable = false)]
        public connection[] connections { get; set; }

        public properties properties { get; set; }
    }

    public class connection
    {
        [XmlAttribute] public string id { get; set; }
        [XmlAttribute] public string nodeId { get; set; }
        [XmlAttribute] public string medium { get; set; }
    }

    public class section
    {
        [XmlAttribute] public string id { get; set; }

        public properties properties { get; set; }
    }

    public class properties
    {
        [XmlAttribute] public string type { get; set; }
        [XmlAttribute] public string version { get; set; }

        /// <summary>
        /// Has no wrapper element: each property element sits directly inside its properties
        /// element.
        /// </summary>
        [XmlElement("property")]
        public property[] property { get; set; }
    }

    public class property
    {
        [XmlAttribute] public string id { get; set; }
        [XmlAttribute] public string value { get; set; }
    }
}
