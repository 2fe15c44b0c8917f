// The layer model file (Layermodel.xml, namespace http://talrovel.de/TalrovelLayer.xsd): one entry per logical layer.
using System.Xml.Serialization;

namespace Talrovel.Studio.Hydraulic.Shared.Layermodel.Data
{
    /// <summary>
    /// XmlSerializer matches the root element by this namespace; a root element with another
    /// namespace makes Deserialize throw.
    /// </summary>
    [XmlType(Namespace = "http://talrovel.de/TalrovelLayer.xsd")]
    [XmlRoot(Namespace = "http://talrovel.de/TalrovelLayer.xsd", IsNullable = false)]
    public class Layermodel
    {
        /// <summary>
        /// Each Layer element becomes one entry in file order, and LogicalLayers keeps that order.
        /// </summary>
        [XmlElement("Layer")]
        public LayerDefinition[] Layers { get; set; }
    }

    [XmlType(Namespace = "http://talrovel.de/TalrovelLayer.xsd")]
    public class LayerDefinition
    {
        [XmlAttribute]
        public TalrovelLayerId TalrovelId { get; set; }

        [XmlAttribute]
        public string CadLayerId { get; set; }

        /// <summary>
        /// LogicalLayers turns this into a GewerkId with Enum.Parse on its name, so every member
        /// used here needs a namesake in GewerkId.
        /// </summary>
        [XmlAttribute]
        public Gewerk Gewerk { get; set; }

        [XmlAttribute]
        public bool IsPipeLayer { get; set; }

        [XmlAttribute]
        public double FaseLength { get; set; }

        [XmlAttribute]
        public string Description { get; set; }

        /// <summary>
        /// Its member name is passed on as a CAD line type name.
        /// </summary>
        [XmlAttribute]
        public LineType LineType { get; set; }
    }
}
