/*
 * Holds general architecture settings, a shaft switch and two distances, as XML-serialized values;
 * the display name is skipped.
 */
using System.Xml.Serialization;

namespace Talrovel.Core.Rbz.Configuration
{
    public class ArchitekturAllgemein : RbzConfigGroup
    {

        [XmlIgnore]
        public override string DisplayName => "Allgemein";

        public bool EnableShafts { get; set; }

        public double MaxPipesDistance { get; set; }

        public double ShaftWallPipeDistance { get; set; }


        
    }
}
