/*
 * Collects, for every pipe section (Teilstrecke), the consumers that the section supplies, and
 * stores them in the section's heating data. The public entry point gets the section chains per
 * flow path from the design result and passes them to the internal overload. That overload first
 * builds a complete section-to-consumer map and only then writes each section's list. The map is
 * written in full before any section is updated.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class HeizungsTeilstreckenVerbraucherErmittlungsRegel
    {
        public void ErmittleVerbraucher(IHeizungsAuslegungsErgebnis heizungsErgebnis)
        {
            // The chains are materialised once, because they are iterated twice: once to build the
            // map and once to find the distinct sections.
            var teilstreckenKetten  = heizungsErgebnis.ErmittleTeilstreckenKettenProFließweg(false).ToArray();
            ErmittleVerbraucher(teilstreckenKetten);
        }

        internal void ErmittleVerbraucher(ITeilstreckenKette[] teilstreckenKetten)
        {
            var teilstreckenVerbraucher = BerechneTeilstreckenWärmeVerbraucher(teilstreckenKetten);
            
            // Distinct keeps a section that is shared by several chains from being written more
            // than once. Every section here was made a key while the map was built, so the indexer
            // always finds it.
            foreach (var teilstrecke in teilstreckenKetten.SelectMany(ts => ts.Teilstrecken).Distinct())
            {
                teilstrecke.AuslegungsFall.GetHeizungsDaten().WärmeVerbraucher =
                    teilstreckenVerbraucher[teilstrecke].ToArray();
            }
        }

        /// <summary>
        /// Each section collects the consumer found at the end of every chain that runs through it.
        /// Example: chain A [T1,T2] ends at consumer R1 and chain B [T1,T3] ends at R2, giving T1
        /// [R1,R2], T2 [R1] and T3 [R2].
        /// </summary>
        private IDictionary<Teilstrecke, IList<IThermischerVerbraucher>> BerechneTeilstreckenWärmeVerbraucher(
            ITeilstreckenKette[] teilstreckenKetten)
        {
            var dictionary = new Dictionary<Teilstrecke, IList<IThermischerVerbraucher>>();
            foreach (var teilstreckenKette in teilstreckenKetten)
            {
                foreach (var teilstrecke in teilstreckenKette.Teilstrecken)
                {
                    // Sections are added even when no consumer is found, so sections on chains
                    // without one end up with an empty array.
                    if (!dictionary.ContainsKey(teilstrecke))
                    {
                        dictionary.Add(teilstrecke, new List<IThermischerVerbraucher>());
                    }

                    var verbraucher = teilstreckenKette.Teilstrecken.Last().TryGetVerbraucher();
                    if (verbraucher != null)
                    {
                        dictionary[teilstrecke].Add(verbraucher);
                    }
                }
            }

            return dictionary;
        }
    }
}
