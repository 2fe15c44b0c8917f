/*
 * Collects candidate stretches for one long side of the wall being connected, tried against every
 * side of existing walls. Each candidate is built and tested with
 * VertikalesBauteilSeitenstreckung.Calc against the shared cross side. Only candidates that pass
 * are kept in SeitenStreckungen, which the connector later pairs and scores.
 */
using System.Collections.Generic;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;

namespace Talrovel.Studio.Heizlast.Logic.Bauteile
{
    internal class VertikaleSeitenStreckungen
    {
        private readonly VertikalesBauteilSeite _querseite;

        private readonly VertikalesBauteilVerbinder _verbinder;

        /// <summary>
        /// Grows with every successful call and is never cleared, so one instance gathers the
        /// candidates of a single Connect run.
        /// </summary>
        internal List<VertikalesBauteilSeitenstreckung> SeitenStreckungen = new List<VertikalesBauteilSeitenstreckung>();

        internal VertikaleSeitenStreckungen(
            VertikalesBauteilVerbinder verbinder,
            VertikalesBauteilSeite querseite)
        {
            _verbinder = verbinder;
            _querseite = querseite;
        }

        internal void CalcStreckungFürSeite(
            VertikalesBauteilSeite changeableBauteilSeite,
            VertikalesBauteilSeite notChangeableBauteilSeite)
        {
            var streckung = new VertikalesBauteilSeitenstreckung(_verbinder, changeableBauteilSeite,
                notChangeableBauteilSeite);
            // Candidates with no intersection, or one beyond the stretch limit, are silently
            // dropped.
            if (streckung.Calc(_querseite))
            {
                SeitenStreckungen.Add(streckung);
            }
        }

        internal void CalcStreckungenFürSeiten(
            WandEntity bestehendeWand,
            VertikalesBauteilSeite zuVerbindeneBauteilseite)
        {
            // All four sides of the existing wall are tried, giving at most four candidates per
            // wall.
            CalcStreckungFürSeite(zuVerbindeneBauteilseite, bestehendeWand.HauptSeite);
            CalcStreckungFürSeite(zuVerbindeneBauteilseite, bestehendeWand.SekundärSeite);
            CalcStreckungFürSeite(zuVerbindeneBauteilseite, bestehendeWand.StartSeite);
            CalcStreckungFürSeite(zuVerbindeneBauteilseite, bestehendeWand.EndSeite);
        }
    }
}
