/*
 * Wraps the general labeling settings as one XML group; the display name is not serialized.
 */
using System.Xml.Serialization;

namespace Talrovel.Core.Rbz.Configuration
{
    public class Beschriftung : RbzConfigGroup
    {

        [XmlIgnore]
        public override string DisplayName => "Beschriftung";
        
        public BeschriftungAllgemein Allgemein { get; set; }
      
    }
}
