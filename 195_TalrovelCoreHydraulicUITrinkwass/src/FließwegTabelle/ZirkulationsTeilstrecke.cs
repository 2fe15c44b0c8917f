using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle
{
    /// <summary>
    /// One row of the circulation flow-path table: plain values for display plus links back to the
    /// result view model and the underlying section.
    /// </summary>
    public class ZirkulationsTeilstrecke
    {
        /// <summary>
        /// Medium the section carries; the row stores it as given and derives nothing from it.
        /// </summary>
        public Medium Medium { get; set; }

        /// <summary>
        /// Running number of the section within the circulation flow path, used for row order.
        /// </summary>
        public int LaufendeNummer { get; set; }

        /// <summary>
        ///  Länge der einzelnen Teilstrecke.
        /// </summary>
        public double LängeInMeter { get; set; }

        /// <summary>
        ///Innendurchmesser der einzelnen Teilstrecke.
        /// </summary>
        public double? InnenDurchmesserInmm { get; set; }

        /// <summary>
        ///Fließgeschwindigkeit.
        /// </summary>
        public double FließgeshwindigkeitInmpros { get; set; }

        /// <summary>
        ///Dämmung im % Nummer
        /// </summary>
        public double DämmungInProzent { get; set; }

        /// <summary>
        ///R Teilstrecken Typ  Hin Rück
        /// </summary>
        public string TeilstreckenTyp { get; set; }

        /// <summary>
        ///Rohr Material .
        /// </summary>
        public string Werkstoff { get; set; }

        /// <summary>
        ///Normaler DN welcher man auswählen kann.
        /// </summary>
        public int? Nennweite { get; set; }

        /// <summary>
        ///Multiplikationsaktor für zurückgelegter Hauptstrecke aus all die Teilstrecken.
        /// Je hoch desto reibungsverlust bigger.
        /// </summary>
        public double Rwert { get; set; }

        /// <summary>
        ///Wert aus Summe der einzelnen Einbauteile​
        /// </summary>
        public double ZetaWert { get; set; }

        /// <summary>
        ///Rohrreibung berechnete Druckverlust innerhalb eine Teilstrecke
        /// </summary>
        public double DruckVerlustAusRohrreibungInhpa { get; set; }

        /// <summary>
        ///Zirkulations Volumenstrom  in Liter pro Stunde
        /// </summary>
        public double ZirkulationsVolumenstromInLproh { get; set; }

        /// <summary>
        ///Druckverlust aus einzelwideständen in hpa
        /// </summary>
        public double DruckVerlustAusEinzelwiderständenInhpa { get; set; }

        /// <summary>
        ///Rohrreibung und einzelwideständen berechnete Druckverlust innerhalb eine Teilstrecke
        /// </summary>
        public double DruckVerlustAusRohrreibungUndEinzelwiderständenInhpa { get; set; }

        /// <summary>
        /// Result view model the row's values come from; may be null when the row is built without
        /// one.
        /// </summary>
        public TrinkwasserTeilstreckeErgebnisViewModel ZirkulationsKreisTeilstrecke { get; set; }

        /// <summary>
        /// Domain section behind this row, kept so the row can be traced back to the model.
        /// </summary>
        public Teilstrecke Teilstrecke { get; set; }

        /// <summary>
        /// Single-resistance loss with the backflow preventer left out, kept next to the full value
        /// so both can be shown.
        /// </summary>
        public double DruckVerlustAusEinzelwiderständenOhneRückflussverhindererInhpa { get; set; }
    }
}
