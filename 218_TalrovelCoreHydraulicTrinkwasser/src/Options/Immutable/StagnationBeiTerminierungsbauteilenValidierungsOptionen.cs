using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
    /// <summary>
    /// Options für die Stagnationsprüfung bei Terminierungsbauteilen
    /// </summary>
    [Serializable]
    public class StagnationBeiTerminierungsbauteilenValidierungsOptionen
    {
        public StagnationBeiTerminierungsbauteilenValidierungsOptionen(
            int längeZuDurchmesserVerhältnis,
            TimeSpan maxStagnationszeit,
            TimeSpan maxAusstoßzeit,
            Temperatur maxPwcTemperatur,
            AusstoßzeitBerechnungsArt ausstoßzeitBerechnungsArt)
        {
            // Nothing is checked here; a zero or negative ratio makes every positive length count
            // as stagnation.
            LängeZuDurchmesserVerhältnis = längeZuDurchmesserVerhältnis;
            MaxStagnationszeit = maxStagnationszeit;
            MaxAusstoßzeit = maxAusstoßzeit;
            MaxPwcTemperatur = maxPwcTemperatur;
            AusstoßzeitBerechnungsArt = ausstoßzeitBerechnungsArt;
        }

        /// <summary>
        /// Verhältnis von Länge zu Innendurchmesser der Leitung zwischen T-Stück und Terminierungsbauteil (i.d.R. Zapfstelle)
        /// </summary>
        public int LängeZuDurchmesserVerhältnis { get; }

        /// <summary>
        /// Berechnet, ob bei der länge der Teilstrecke und den Innendurchmesser der Teilstrecke Stagnation vorhanden ist.
        /// </summary>
        /// <param name="teilstreckenLänge">Länge der Teilstrecke</param>
        /// <param name="rohrInnenDurchmesser">Innendurchmesser der Teilstrecke</param>
        /// <returns></returns>
        public bool IstStagnationVorhanden(Länge teilstreckenLänge, Durchmesser rohrInnenDurchmesser)
        {
            // A strict comparison, so a length exactly equal to ratio times diameter does not
            // count as stagnation; e.g. ratio 10 with 0.02 m diameter flags only lengths above 0.2
            // m.
            return teilstreckenLänge.InMeter > (LängeZuDurchmesserVerhältnis * rohrInnenDurchmesser.InMeter);
        }

        /// <summary>
        /// Maximale Stagnationszeit
        /// </summary>
        public TimeSpan MaxStagnationszeit { get; }

        /// <summary>
        /// Maximale Ausstoßzeit
        /// </summary>
        public TimeSpan MaxAusstoßzeit { get; }

        /// <summary>
        /// Maximale Pwc Temperatur
        /// </summary>
        public Temperatur MaxPwcTemperatur { get; }

        /// <summary>
        /// Art der Ausstoßzeit-Berechnung.
        /// </summary>
        public AusstoßzeitBerechnungsArt AusstoßzeitBerechnungsArt { get; }
    }
}
