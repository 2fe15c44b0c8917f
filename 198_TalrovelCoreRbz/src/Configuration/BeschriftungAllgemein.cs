/*
 * Holds the general labeling settings as XML-serialized values: alignments for room number and
 * room name, a text style name, a text height and a symbol flag. The alignment enum is nested in
 * this class, so other code must qualify it as BeschriftungAllgemein.BeschriftungsAusrichtung.
 */
using System.Xml.Serialization;

namespace Talrovel.Core.Rbz.Configuration
{
    public class BeschriftungAllgemein : RbzConfigGroup
    {
        [XmlIgnore]
        public override string DisplayName => "Allgemein";

        public BeschriftungsAusrichtung AusrichtungRaumnummer { get; set; }

        public BeschriftungsAusrichtung AusrichtungRaumname { get; set; }

        public string Beschriftungsstil { get; set; }

        public double Beschriftungsshöhe { get; set; }

        public bool BeschriftungsSymbol { get; set; }



        public enum BeschriftungsAusrichtung
        {
            Ohne,
            Links,
            Mitte,
            Rechts
        }
    }
}
