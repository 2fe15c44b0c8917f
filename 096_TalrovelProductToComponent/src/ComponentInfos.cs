/*
 * The XML form of the component infos that the component mapper service reads: per component its
 * symbol (layers, connections) and per trade its category and products.
 */
using System.Xml.Serialization;

namespace Talrovel.ComponentInfos
{
    /// <summary>
    /// XmlSerializer accepts only a document whose root element is named ComponentInfos.
    /// </summary>
    [XmlRoot("ComponentInfos")]
    public class ComponentInfos
    {
        /// <summary>
        /// With XmlElement on the array, each Component element sits directly under the root with
        /// no wrapping element.
        /// </summary>
        [XmlElement("Component")]
        public Component[] Components { get; set; }
    }

    public class Component
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        public Symbol Symbol { get; set; }

        /// <summary>
        /// XmlArrayItem puts the trades inside a Trades wrapper element, with one Trade child per
        /// entry.
        /// </summary>
        [XmlArrayItem("Trade")]
        public Trade[] Trades { get; set; }
    }

    public class Symbol
    {
        [XmlAttribute]
        public bool Visible { get; set; }

        /// <summary>
        /// Layers are read as a Layers element holding Layer children, each child's text being one
        /// name.
        /// </summary>
        [XmlArrayItem("Layer")]
        public string[] Layers { get; set; }

        public Connections Connections { get; set; }
    }

    public class Connections
    {
        /// <summary>
        /// With XmlElement on the array, Connection elements sit directly inside Connections, so
        /// the Connections class itself serves as the wrapper.
        /// </summary>
        [XmlElement("Connection")]
        public Connection[] Items { get; set; }
    }

    public class Connection
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// The attribute value must match an enum member name exactly (Out, In or Neutral); any
        /// other value makes deserialization fail.
        /// </summary>
        [XmlAttribute]
        public ConnectionType Type { get; set; }

        [XmlArrayItem("Layer")]
        public string[] Layers { get; set; }
    }

    public enum ConnectionType
    {
        Out,
        In,
        Neutral
    }

    public class Trade
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string Category { get; set; }

        /// <summary>
        /// Product elements sit directly inside Trade, unlike the wrapped Trades array on
        /// Component.
        /// </summary>
        [XmlElement("Product")]
        public Product[] Products { get; set; }
    }

    public class Product
    {
        [XmlAttribute]
        public string ManufacturerId { get; set; }

        [XmlAttribute]
        public string ArticleId { get; set; }
    }
}
