/*
 * The classes of the network file (.upw) beside the enums medium and roomType of
 * Upw.Persistence.cs: a network of components with their connections and data, and its rooms.
 */
using System;
using System.Xml.Serialization;

namespace Talrovel.Api.Upw.Persistence
{
    /// <summary>
    /// This is the root element in the Upw namespace. Components and rooms are repeated child
    /// elements directly under it, with no wrapper element around them.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://schemas.example/Upw.xsd")]
    [XmlRoot(Namespace = "http://schemas.example/Upw.xsd", IsNullable = false)]
    public class upw
    {
        /// <summary>
        /// Each array item is written as a sibling component element. An empty file section
        /// deserializes to a null array, not an empty one.
        /// </summary>
        [XmlElement("component")]
        public component[] component { get; set; }

        [XmlElement("room")]
        public room[] room { get; set; }

        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string version { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.example/Upw.xsd")]
    public class component
    {
        [XmlElement("connection")]
        public connection[] connection { get; set; }

        /// <summary>
        /// The raw data block is stored as base64 text inside a data element.
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] data { get; set; }

        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public string symbolId { get; set; }

        /// <summary>
        /// Written as the medium enum member's name, and read back by that name.
        /// </summary>
        [XmlAttribute]
        public medium medium { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.example/Upw.xsd")]
    public class position
    {
        [XmlAttribute]
        public double x { get; set; }

        [XmlAttribute]
        public double y { get; set; }

        [XmlAttribute]
        public double z { get; set; }
    }

    /// <summary>
    /// Inherits the x, y and z attributes from position, so a connection element carries its
    /// coordinates, id and geoheight all as attributes.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.example/Upw.xsd")]
    public class connection : position
    {
        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public double geoheight { get; set; }
    }

    /// <summary>
    /// XmlInclude registers buildingRoom with the serializer, so room items of that subtype are
    /// written with xsi:type and read back as buildingRoom.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.example/Upw.xsd")]
    [XmlInclude(typeof(buildingRoom))]
    public class room
    {
        [XmlElement("point")]
        public position[] point { get; set; }

        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public roomType type { get; set; }

        /// <summary>
        /// Non-nullable doubles: a missing attribute reads as 0, and 0 is always written.
        /// </summary>
        [XmlAttribute]
        public double zMin { get; set; }

        [XmlAttribute]
        public double zMax { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.example/Upw.xsd")]
    public class buildingRoom : room
    {
        [XmlAttribute]
        public string floorName { get; set; }

        [XmlAttribute]
        public string floorId { get; set; }

        [XmlAttribute]
        public string buildingName { get; set; }

        [XmlAttribute]
        public string buildingId { get; set; }
    }
}
