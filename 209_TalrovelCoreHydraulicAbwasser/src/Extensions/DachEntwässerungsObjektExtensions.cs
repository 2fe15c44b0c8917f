/*
 * Sets a roof drain's or emergency drain's computed area, target discharge and water levels from
 * the roof surface whose unique label matches the drain. It first collects all drains of the same
 * kind on the given sections that share the roof label. It then splits the roof area among those
 * drains that have no fixed area, after deducting the fixed areas. It passes the result to the
 * rain-water options to get the discharge. Any other drain type throws before anything is changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Extensions
{
    public static class DachEntwässerungsObjektExtensions
    {
        /// <summary>
        /// Aktualisiert die Dachfläche des Dach Entwässerungsobjekts und den Soll-Abfluss sowie Stauhöhen
        /// anhand der übergebenen Dachflächen.
        /// </summary>
        public static void UpdateFlächeUndSollAbfluss(
            this DachEntwässerungsObjekt dachEntwässerungsObjekt,
            IEnumerable<Teilstrecke> teilstrecken,
            IEnumerable<Dachfläche> verfügbareDachflächen,
            RegenwasserOptionen regenwasserOptionen)
        {
            // Reuses the sequence when it is already an array; otherwise it is enumerated once
            // into one.
            var teilstreckenArray = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();
            var dachflächenBezeichnung = dachEntwässerungsObjekt.DachablaufMerkmale.Dachflächenbezeichnung;

            DachEntwässerungsObjekt[] anschließendeAbläufe;
            var istNotentwässerungsSchutz = false;

            if (dachEntwässerungsObjekt is Dachablauf)
            {
                // Every roof drain on these sections with the same roof label is included, so the
                // drain itself is counted too if it lies on them.
                anschließendeAbläufe = teilstreckenArray
                    .SelectMany(ts => ts.Bauteile
                        .OfType<Dachablauf>()
                        .Where(b => b.DachablaufMerkmale.Dachflächenbezeichnung == dachflächenBezeichnung))
                    .Cast<DachEntwässerungsObjekt>()
                    .ToArray();
            }
            else if (dachEntwässerungsObjekt is Notablauf notablauf)
            {
                anschließendeAbläufe = teilstreckenArray
                    .SelectMany(ts => ts.Bauteile
                        .OfType<Notablauf>()
                        .Where(b => b.DachablaufMerkmale.Dachflächenbezeichnung == dachflächenBezeichnung))
                    .Cast<DachEntwässerungsObjekt>()
                    .ToArray();

                // A value set on the emergency drain takes precedence; null falls back to the
                // default in the options.
                istNotentwässerungsSchutz = notablauf.Merkmale.IstNotentwässerungsSchutz ?? regenwasserOptionen.IstNotentwässerungsSchutz;
            }
            else
            {
                throw new NotImplementedException("UpdateFlächeUndSollAbfluss wird für den Typ '" + dachEntwässerungsObjekt.GetType().Name + "' noch nicht unterstützt."); 
            }

            // Takes the first roof with a matching unique label; with no match this is null, and
            // area, discharge and water levels all end up null.
            var verfügbareDachfläche = verfügbareDachflächen.FirstOrDefault(df =>
                df.EindeutigeBezeichnung == dachEntwässerungsObjekt.DachablaufMerkmale.Dachflächenbezeichnung);

            dachEntwässerungsObjekt.BerechneteZuEntwässerndeFläche =
                TryBerechneDachablaufFläche(anschließendeAbläufe, dachEntwässerungsObjekt, verfügbareDachfläche);

            // The discharge is computed only when ZuEntwässerndeFläche has a value and a roof
            // matched; it uses the roof's runoff coefficient id and the emergency-protection flag
            // found above.
            dachEntwässerungsObjekt.BerechneterSollabflussNachFläche =
                dachEntwässerungsObjekt.ZuEntwässerndeFläche == null || verfügbareDachfläche == null
                    ? (Volumenstrom?)null
                    : regenwasserOptionen.BerechneSollabflussNachFläche(
                        dachEntwässerungsObjekt,
                        dachEntwässerungsObjekt.ZuEntwässerndeFläche.Value,
                        verfügbareDachfläche.AbflussBeiwertId,
                        istNotentwässerungsSchutz);

            // Assigned on every call, even as null, so values from an earlier matching roof do not
            // survive once the label no longer matches.
            dachEntwässerungsObjekt.StauhöheNormal = verfügbareDachfläche?.StauhöheNormal;

            // Only emergency drains carry the second water level, which is likewise taken from the
            // roof or cleared.
            if (dachEntwässerungsObjekt is Notablauf notablauf2)
            {
                notablauf2.StauhöheNotentwässerung = verfügbareDachfläche?.StauhöheNotentwässerung;
            }
        }

        /// <summary>
        /// Ermittelt die zu entwässernde Fläche des Dach Entwässerungsobjekts anhand der übergebenen Dachfläche.
        /// 
        /// Wenn
        ///    - die Dachablaufmerkmale eine festgelegte zu entwässernde Fläche enthalten, wird NULL zurückgegeben
        ///    - keine Fläche in der Dachfläche vorhanden ist, wird NULL zurückgegeben
        /// 
        /// Ansonsten:
        /// Die Fläche wird gleichmäßig auf die angeschlossenen Bauteile verteilt.
        /// Wenn dort eine zu entwässernde Fläche festgelegt ist, wird diese vorher abgezogen. Sind in den
        /// angeschlossenen Bauteilen insgesamt mindestens so große Flächen festgelegt wie die Dachfläche,
        /// wird 0 zurückgegeben.
        /// </summary>
        private static Fläche? TryBerechneDachablaufFläche(DachEntwässerungsObjekt[] entwässerndeAbläufe,
            DachEntwässerungsObjekt dachEntwässerungsObjekt, Dachfläche dachfläche)
        {
            // A drain with its own fixed area gets no computed share.
            if (dachEntwässerungsObjekt.DachablaufMerkmale.FestgelegteZuEntwässerndeFläche != null) return null;
            if (dachfläche?.Fläche == null) return null;

            var festgelegteDachabläufe = entwässerndeAbläufe
                .Where(da => da.DachablaufMerkmale.FestgelegteZuEntwässerndeFläche != null)
                .ToArray();

            // Only drains without a fixed area share the remainder.
            var anzahlAnschließender = entwässerndeAbläufe.Length - festgelegteDachabläufe.Length;

            var summeFestgelegterFlächen = festgelegteDachabläufe
                .Sum(da => da.DachablaufMerkmale.FestgelegteZuEntwässerndeFläche.Value);

            // Example: roof area 300, four drains, one fixed at 60: three share (300 − 60) / 3 =
            // 80 each. If the fixed areas add up to 300 or more, the result is zero.
            return summeFestgelegterFlächen >= dachfläche.Fläche.Value
                    ? Fläche.Zero
                    : (dachfläche.Fläche.Value - summeFestgelegterFlächen) / anzahlAnschließender;
        }
    }
}
