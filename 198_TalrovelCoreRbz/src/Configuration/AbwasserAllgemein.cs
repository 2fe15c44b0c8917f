/*
 * Holds the general wastewater settings, a bevel length and a Verzug value, as XML-serialized
 * doubles; the display name is not serialized.
 */
using System.Xml.Serialization;

namespace Talrovel.Core.Rbz.Configuration
{
    public class AbwasserAllgemein : RbzConfigGroup
    {

        [XmlIgnore]
        public override string DisplayName => "Allgemein";


        /// <summary>
        /// abgeschnittenes Ende der Leitung
        /// </summary>
        public double FaseLength { get; set; }

        public double Verzug { get; set; }

     
    }
}
