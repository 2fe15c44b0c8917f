// A layer mapping (*.layermapping.xml, namespace http://talrovel.de/LayerMappings.xsd): its classes, which the generated
// LayerMapping.cs beside this file (the enums of the same schema) lacks; written from 180's LayerManagerMappingTable.
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talrovel.Studio.Hydraulic.Shared.Layermodel.Data
{
    [XmlType(Namespace = "http://talrovel.de/LayerMappings.xsd")]
    [XmlRoot(Namespace = "http://talrovel.de/LayerMappings.xsd", IsNullable = false)]
    public class LayerMappings
    {
        [XmlElement("LayerMapping")]
        public List<LayerMapping> LayerMapping { get; set; } = new List<LayerMapping>();
    }

    /// <summary>
    /// One layer of the program (its CAD layer name) and the name, colour, line type and line weight it gets.
    /// </summary>
    [XmlType(Namespace = "http://talrovel.de/LayerMappings.xsd")]
    public class LayerMapping
    {
        [XmlAttribute]
        public string LorviRenLayerId { get; set; }

        [XmlAttribute]
        public string UserDefinedLayerId { get; set; }

        /// <summary>A media colour string such as "#FFFF0000".</summary>
        [XmlAttribute]
        public string UserSelectedColorId { get; set; }

        [XmlAttribute]
        public LineType UserSelectedLineTypeId { get; set; }

        [XmlAttribute]
        public LineWeight UserSelectedLineWeightId { get; set; }
    }
}
