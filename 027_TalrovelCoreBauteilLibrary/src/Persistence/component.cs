/*
 * Stored form of one component file (*.component): the component's id and name, its products per
 * trade and its symbol. Product series groups are stored in the form the product series files use.
 */
using System.Xml.Serialization;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;

namespace Talrovel.Core.BauteilLibrary.Persistence
{
    [XmlRoot("Component", IsNullable = false)]
    public class component
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        public productInformation ProductInformation { get; set; }

        public symbol Symbol { get; set; }

        /// <summary>
        /// The kind of component; files that name none are NichtZugeordnet.
        /// </summary>
        [XmlAttribute]
        public componentKind Kind { get; set; } = componentKind.NichtZugeordnet;
    }

    public class productInformation
    {
        /// <summary>
        /// The group for all trades that have none of their own.
        /// </summary>
        public ProduktfolgenGruppe ProduktfolgenGruppe { get; set; }

        [XmlElement("Gewerk")]
        public gewerk[] Gewerke { get; set; }
    }

    public class gewerk
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string Kategorie { get; set; }

        public ProduktfolgenGruppe ProduktfolgenGruppe { get; set; }
    }

    public class symbol
    {
        [XmlAttribute]
        public bool Visible { get; set; } = true;

        [XmlArrayItem("Layer")]
        public string[] Layers { get; set; }

        [XmlArrayItem("Flag")]
        public string[] Flags { get; set; }

        [XmlElement("Graphic")]
        public Graphic[] Graphics { get; set; }
    }

    public class Graphic
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlElement("Connection", typeof(Connection))]
        [XmlElement("TextBox", typeof(TextBox))]
        public GraphicElement[] Elements { get; set; }
    }

    public abstract class GraphicElement
    {
    }

    public class Connection : GraphicElement
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public ConnectionType Type { get; set; }

        [XmlAttribute]
        public decimal X { get; set; }

        [XmlAttribute]
        public decimal Y { get; set; }

        [XmlArrayItem("Layer")]
        public string[] Layers { get; set; }
    }
}
