/*
 * Holds two alignment choices, a text style name and a numeric height for Beschriftung.
 */
namespace Talrovel.Core.Rbz.Services.Configuration
{
    public class BeschriftungAllgemein : RbzConfigGroup
    {
        public override string DisplayName => "Allgemein";

        /// <summary>
        /// XmlSerializer stores values by member name, such as Links; Ohne is the default for
        /// properties never set.
        /// </summary>
        public enum BeschriftungsAusrichtung
        {
            Ohne,
            Links,
            Mitte,
            Rechts
        }

        public BeschriftungsAusrichtung AusrichtungRaumnummer { get; set; }

        public BeschriftungsAusrichtung AusrichtungRaumname { get; set; }

        public string Beschriftungsstil { get; set; }

        public double Beschriftungsshöhe { get; set; }
    }
}
