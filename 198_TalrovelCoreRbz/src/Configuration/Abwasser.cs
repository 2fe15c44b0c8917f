/*
 * Groups the wastewater settings into general, pipe-routing and ventilation sub-groups under one
 * XML-serialized node; its display name is not written to XML.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Talrovel.Core.Rbz.Configuration
{
    public class Abwasser : RbzConfigGroup
    {
        [XmlIgnore]
        public override string DisplayName => "Abwasser";

        public AbwasserAllgemein Allgemein { get; set; }

        public AbwasserLeitungsführung Leitungsführung { get; set; }

        public AbwasserBelüftung Belüftung { get; set; }
    }
}
