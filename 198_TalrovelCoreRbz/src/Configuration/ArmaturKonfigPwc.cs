/*
 * Holds the PWC fitting settings as XML-serialized values: a Zähler flag, an Absperrung choice and
 * a PwcLeitungsSystem choice.
 */
using System.Xml.Serialization;

namespace Talrovel.Core.Rbz.Configuration
{
    public class ArmaturKonfigPwc : RbzConfigGroup
    {

        [XmlIgnore]
        public override string DisplayName => "Armaturenkonfiguration PWC";

        public bool               Zähler { get; set; }

        public Absperrung Absperrung { get; set; }

        public PwcLeitungsSystem           PwcLeitungsSystem { get; set; }

    }
}
