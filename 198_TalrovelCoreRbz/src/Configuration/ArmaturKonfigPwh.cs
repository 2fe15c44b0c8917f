/*
 * Holds the PWH fitting settings as XML-serialized values: a Zähler flag, an Absperrung choice, a
 * PwhLeitungsSystem choice and a ZirkArmatur choice.
 */
using System.Xml.Serialization;

namespace Talrovel.Core.Rbz.Configuration
{
    public class ArmaturKonfigPwh : RbzConfigGroup
    {

        [XmlIgnore]
        public override string DisplayName => "Armaturenkonfiguration PWH";

        public bool               Zähler { get; set; }

        public Absperrung Absperrung { get; set; }

        public PwhLeitungsSystem           PwhLeitungsSystem { get; set; }

        public ZirkArmatur  ZirkArmatur { get; set; }
    }
}
