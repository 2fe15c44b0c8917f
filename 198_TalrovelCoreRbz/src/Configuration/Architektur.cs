/*
 * Wraps the general architecture settings as one XML-serialized group whose display name stays out
 * of the XML.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Talrovel.Core.Rbz.Configuration
{
    public class Architektur :RbzConfigGroup
    {
        [XmlIgnore]
        public override string DisplayName => "Architektur";

        public ArchitekturAllgemein Allgemein { get; set; }
    }
}
