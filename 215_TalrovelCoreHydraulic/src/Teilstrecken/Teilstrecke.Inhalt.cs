using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public partial class Teilstrecke
    {
        /// <summary>
        /// Wasserinhalt der Teilstrecke: Innenquerschnitt des Rohres mal Länge. Ohne Rohr nicht
        /// bestimmt (die Aufrufer prüfen Rohr vorher).
        /// </summary>
        public Volumen Inhalt => Länge * Rohr.Innendurchmesser.Querschnitt;

        /// <summary>
        /// Stärke der Dämmung außen am Rohr (vorgedämmte Rohre), null ohne Rohr oder Angabe.
        /// </summary>
        public Länge? AußenStärkeDämmung => Rohr?.WanddickeDämmung;
    }
}
