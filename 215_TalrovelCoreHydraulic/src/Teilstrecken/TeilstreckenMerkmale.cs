using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// Die vom Anwender festgelegten und aus der Zeichnung ermittelten Merkmale einer Teilstrecke.
    /// Die Winkel- und Muffenanzahlen werden von den generierten Formstücken der Teilstrecke gelesen.
    /// </summary>
    [Serializable]
    public partial class TeilstreckenMerkmale : BauteilMerkmale
    {
        public string TeilstreckenId { get; set; }

        public int TeilstreckenNummer { get; set; }

        public bool IstFestgelegteTeilstreckenNummer { get; set; }

        public Länge? FestgelegteLänge { get; set; }

        // The effective type: one set directly, else the one the user fixed, else the one detected from the drawing.
        public TeilstreckenTyp? TeilstreckenTyp { get => _teilstreckenTyp ?? FestgelegterTeilstreckenTyp ?? TeilstreckenTypAusZeichnung; set => _teilstreckenTyp = value; }
        private TeilstreckenTyp? _teilstreckenTyp;

        public TeilstreckenTyp? TeilstreckenTypAusZeichnung { get; set; }

        public TeilstreckenTyp? FestgelegterTeilstreckenTyp { get; set; }

        public bool IstGebogenesRohr { get; set; }

        public int? FestgelegteAnzahlMuffen { get; set; }

        public int AusRohrlängeBerechneteAnzahlMuffen { get; set; }

        public ZetaWert ZetaWertEinerMuffe { get; set; }

        public ZetaWert ZetaWertVon90GradWinkel { get; set; }

        public ZetaWert ZetaWertVon45GradWinkel { get; set; }

        public int? FestgelegteAnzahlWinkel90Grad { get; set; }

        public int? FestgelegteAnzahlWinkel45Grad { get; set; }

        public int? FestgelegteAnzahlWinkel15Grad { get; set; }

        public int? FestgelegteAnzahlWinkel30Grad { get; set; }

        public int? FestgelegteAnzahlWinkel70Grad { get; set; }

        public int GezeichneteAnzahlWinkel90Grad { get; set; }

        public int GezeichneteAnzahlWinkel45Grad { get; set; }

        public int GezeichneteAnzahlWinkel15Grad { get; set; }

        public int GezeichneteAnzahlWinkel30Grad { get; set; }

        public int GezeichneteAnzahlWinkel70Grad { get; set; }
    }
}
