using System;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// Die vom Anwender festgelegten Vorgaben der Auslegung einer Teilstrecke (Rohrfolge, Nennweite,
    /// Dämmung, Bauabschnitt) und die wirksamen Winkelanzahlen: die festgelegte Anzahl, sonst die gezeichnete.
    /// </summary>
    public partial class TeilstreckenMerkmale
    {
        public string FestgelegteRohrFolgeId { get; set; }

        public int? FestgelegteNennweite { get; set; }

        public Dämmung FestgelegteDämmung { get; set; }

        public string BauabschnittId { get; set; }

        public Temperatur? FestgelegteUmgebungsTemperatur { get; set; }

        public int AnzahlWinkel90Grad => FestgelegteAnzahlWinkel90Grad ?? GezeichneteAnzahlWinkel90Grad;

        public int AnzahlWinkel45Grad => FestgelegteAnzahlWinkel45Grad ?? GezeichneteAnzahlWinkel45Grad;

        public int AnzahlWinkel15Grad => FestgelegteAnzahlWinkel15Grad ?? GezeichneteAnzahlWinkel15Grad;

        public int AnzahlWinkel30Grad => FestgelegteAnzahlWinkel30Grad ?? GezeichneteAnzahlWinkel30Grad;

        public int AnzahlWinkel70Grad => FestgelegteAnzahlWinkel70Grad ?? GezeichneteAnzahlWinkel70Grad;

        /// <summary>
        /// Setzt die aus der Zeichnung ermittelten Winkelanzahlen zurück, bevor sie neu gezählt werden.
        /// </summary>
        public void ResetGezeichneteAnzahlWinkel()
        {
            GezeichneteAnzahlWinkel90Grad = 0;
            GezeichneteAnzahlWinkel45Grad = 0;
            GezeichneteAnzahlWinkel15Grad = 0;
            GezeichneteAnzahlWinkel30Grad = 0;
            GezeichneteAnzahlWinkel70Grad = 0;
        }
    }
}
