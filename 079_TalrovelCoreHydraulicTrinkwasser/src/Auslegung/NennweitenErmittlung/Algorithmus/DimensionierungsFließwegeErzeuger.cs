/*
 * Turns calculated drinking-water paths into sizing paths in which every water section is
 * represented by exactly one DimensionierungsTeilstrecke, shared by all paths through it. A
 * dictionary keyed by water section is filled while the paths are built. Afterwards each shared
 * section gets its list of available pipes and a count of the paths that run through it. The pipe
 * map must therefore hold an entry for every section that occurs on any path.
 */
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
    internal class DimensionierungsFließwegeErzeuger
    {
        private readonly INennweitenAbhängigeBauteileAuslegungsRegel _nennweitenAbhängigeBauteileAuslegungsRegel;

        public DimensionierungsFließwegeErzeuger(INennweitenAbhängigeBauteileAuslegungsRegel nennweitenAbhängigeBauteileAuslegungsRegel)
        {
            _nennweitenAbhängigeBauteileAuslegungsRegel = nennweitenAbhängigeBauteileAuslegungsRegel;
        }

        internal IEnumerable<IDimensionierungsFließweg> ErzeugeDimensionierungsFließwege(IEnumerable<ITrinkwasserFließweg> fließwege,
            IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, Core.Hydraulic.Contracts.Optionen.Immutable.RohrOptions rohrOptions)
        {
            var bekannteDimensionierungsTeilstrecken = new Dictionary<TrinkwasserTeilstrecke, DimensionierungsTeilstrecke>();
            // ToArray forces every path to be built now; with a lazy sequence the dictionary would
            // still be empty in the loop below.
            var dimensionierungsFließwege = fließwege.Select(fließweg =>
                ErzeugeDimensionierungsFließweg(fließweg, bekannteDimensionierungsTeilstrecken, rohrOptions)).ToArray();

            foreach (var bekannteDimensionierungsTeilstrecke in bekannteDimensionierungsTeilstrecken)
            {
                var dimensionierungsTeilstrecke = bekannteDimensionierungsTeilstrecke.Value;
                // The indexer throws KeyNotFoundException when a section has no entry in the pipe
                // map.
                dimensionierungsTeilstrecke.VerfügbareRohre = verfügbareTeilstreckenRohre[bekannteDimensionierungsTeilstrecke.Key];
                // Counts start at zero here, so the counting pass below gives the exact number of
                // paths per section.
                dimensionierungsTeilstrecke.AnzahlFließwege = 0;
            }

            BerechneAnzahlFließwegeProTeilstrecke(dimensionierungsFließwege);

            return dimensionierungsFließwege;
        }

        /// <summary>
        /// Adds one for each occurrence of a section on a path, so a section lying on three paths
        /// ends with 3.
        /// </summary>
        private void BerechneAnzahlFließwegeProTeilstrecke(IDimensionierungsFließweg[] dimensionierungsFließwege)
        {
            foreach (var fließweg in dimensionierungsFließwege)
            {
                foreach (var teilstrecke in fließweg.Teilstrecken)
                {
                    teilstrecke.AnzahlFließwege++;
                }
            }
        }

        private IDimensionierungsFließweg ErzeugeDimensionierungsFließweg(ITrinkwasserFließweg fließweg, Dictionary<TrinkwasserTeilstrecke, DimensionierungsTeilstrecke> bekannteDimensionierungsTeilstrecken,
            Core.Hydraulic.Contracts.Optionen.Immutable.RohrOptions rohrOptions)
        {
            var dimensionierungsTeilstrecken = new List<DimensionierungsTeilstrecke>();

            // The first section of each path gets a null predecessor.
            TrinkwasserTeilstrecke vorherigerFlda = null;
            foreach (var teilstrecke in fließweg.Teilstrecken)
            {
                dimensionierungsTeilstrecken.Add(ErzeugeDimensionierungsTeilstrecke(teilstrecke, bekannteDimensionierungsTeilstrecken, vorherigerFlda));
                vorherigerFlda = teilstrecke;
            }

            return new DimensionierungsFließweg(fließweg, dimensionierungsTeilstrecken.ToArray(), rohrOptions);
        }

        private DimensionierungsTeilstrecke ErzeugeDimensionierungsTeilstrecke(TrinkwasserTeilstrecke teilstrecke, Dictionary<TrinkwasserTeilstrecke, DimensionierungsTeilstrecke> bekannteDimensionierungsTeilstrecken,
            TrinkwasserTeilstrecke vorgängerTeilstrecke)
        {
            // A section already met on another path is reused as it is, so it keeps the
            // predecessor recorded by the first path that reached it.
            if (bekannteDimensionierungsTeilstrecken.TryGetValue(teilstrecke, out var dimensionierungsTeilstrecke))
            {
                return dimensionierungsTeilstrecke;
            }

            dimensionierungsTeilstrecke = new DimensionierungsTeilstrecke(teilstrecke, _nennweitenAbhängigeBauteileAuslegungsRegel, vorgängerTeilstrecke);
            bekannteDimensionierungsTeilstrecken.Add(teilstrecke, dimensionierungsTeilstrecke);

            return dimensionierungsTeilstrecke;
        }
    }
}
