/*
 * Wraps pressure drainage paths for dimensioning so that a section occurring on several paths is
 * one shared DimensionierungsTeilstrecke object. A dictionary keyed by the original section is
 * filled while each path is built in order, and it returns the existing wrapper whenever a section
 * repeats. Only after all paths are built are the available pipes copied onto each wrapper from
 * the given map. This sharing is what lets a choice or flag set through one path show up on every
 * other path through that section.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    internal class DimensionierungsFließwegeErzeuger
    {
        private readonly INennweitenAbhängigeBauteileAuslegungsRegel _nennweitenAbhängigeBauteileAuslegungsRegel;

        public DimensionierungsFließwegeErzeuger(
            INennweitenAbhängigeBauteileAuslegungsRegel nennweitenAbhängigeBauteileAuslegungsRegel)
        {
            _nennweitenAbhängigeBauteileAuslegungsRegel = nennweitenAbhängigeBauteileAuslegungsRegel;
        }

        internal IEnumerable<DimensionierungsFließweg> ErzeugeDimensionierungsFließwege(
            IEnumerable<IDruckentwässerungsFließweg> fließwege,
            IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, RohrOptions rohrOptions)
        {
            var bekannteDimensionierungsTeilstrecken =
                new Dictionary<DruckentwässerungsTeilstrecke, DimensionierungsTeilstrecke>();
            // ToArray forces the lazy Select here, so the dictionary is complete before the loop
            // below reads it; without it that loop would see no entries.
            var fließwegeArray = fließwege
                .Select(fließweg => ErzeugeDimensionierungsFließweg(fließweg, bekannteDimensionierungsTeilstrecken, rohrOptions))
                .ToArray();

            foreach (var dimensionierungsTeilstrecke in bekannteDimensionierungsTeilstrecken)
            {
                // The map must hold an entry for every section on any path, or this indexer
                // throws.
                dimensionierungsTeilstrecke.Value.VerfügbareRohre =
                    verfügbareTeilstreckenRohre[
                        dimensionierungsTeilstrecke.Key];
            }

            return fließwegeArray;
        }

        private DimensionierungsFließweg ErzeugeDimensionierungsFließweg(
            IDruckentwässerungsFließweg fließweg,
            Dictionary<DruckentwässerungsTeilstrecke, DimensionierungsTeilstrecke> bekannteDimensionierungsTeilstrecken,
            RohrOptions rohrOptions)
        {
            var dimensionierungsTeilstrecken = new List<DimensionierungsTeilstrecke>();
            // Null for the first section of a path, then the section just before the current one
            // on this path.
            DruckentwässerungsTeilstrecke? vorgänger = null;
            foreach (var teilstrecke in fließweg.Teilstrecken)
            {
                dimensionierungsTeilstrecken.Add(ErzeugeDimensionierungsTeilstrecke(teilstrecke, bekannteDimensionierungsTeilstrecken, vorgänger));
                vorgänger = teilstrecke;
            }

            return new DimensionierungsFließweg(fließweg, dimensionierungsTeilstrecken.ToArray(), rohrOptions);
        }

        private DimensionierungsTeilstrecke ErzeugeDimensionierungsTeilstrecke(
            DruckentwässerungsTeilstrecke teilstrecke, Dictionary<DruckentwässerungsTeilstrecke, DimensionierungsTeilstrecke> bekannteDimensionierungsTeilstrecken, DruckentwässerungsTeilstrecke? vorgängerTeilstrecke)
        {
            DimensionierungsTeilstrecke result;
            // A reused wrapper keeps the predecessor from the first path that created it; if C
            // follows A on one path and B on another, it keeps A.
            if (bekannteDimensionierungsTeilstrecken.TryGetValue(teilstrecke, out result))
            {
                return result;
            }
            result = new DimensionierungsTeilstrecke(teilstrecke, _nennweitenAbhängigeBauteileAuslegungsRegel, vorgängerTeilstrecke);
            bekannteDimensionierungsTeilstrecken.Add(teilstrecke, result);
            return result;
        }


    }
}
