/*
 * For each two-inlet FK5 unit, links every consumer section to the node where the unit's start
 * section begins. Sections are grouped by unit, and units without a start section are skipped.
 */
using System.Linq;

using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.Extensions;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung
{
    internal static class TeilstreckenVerbinder
    {
        public static void VerbindeTeilstreckenVonFK5_2Zuläufe(TrinkwasserTeilstrecke[] teilstrecken)
        {
            foreach(var fk5_2ZuläufeTeilstrecken in teilstrecken.GetTeilstreckenVonBauteilTyp<FK5_2Zuläufe, TrinkwasserTeilstrecke>())
            {
                // If several sections hold a start segment, only the first one found is used.
                var startBauteilTeilstrecke = fk5_2ZuläufeTeilstrecken.Value.FirstOrDefault(ts => ts.Einbauteile.OfType<FK5StartBauteilSegment>().Any());
                if (startBauteilTeilstrecke != null)
                {
                    var verbraucherTeilstrecken = fk5_2ZuläufeTeilstrecken.Value
                            .Where(ts => ts.Einbauteile.OfType<FK5VerbraucherSegment>().Any()).ToArray();

                    foreach (var verbraucherTeilstrecke in verbraucherTeilstrecken)
                    {
                        VerbindeTeilstrecken(verbraucherTeilstrecke, startBauteilTeilstrecke);
                    }
                }
            }
        }

        private static void VerbindeTeilstrecken(TrinkwasserTeilstrecke verbraucherTeilstrecke, TrinkwasserTeilstrecke startBauteilTeilstrecke)
        {
            // The containment check keeps the node from listing the same consumer section twice
            // when this runs again.
            if (!startBauteilTeilstrecke.StartNode.Teilstrecken.Contains(verbraucherTeilstrecke))
            {
                startBauteilTeilstrecke.StartNode.Add( verbraucherTeilstrecke);
            }

            // The end node is set every time, so each consumer section ends at the start section's
            // start node.
            verbraucherTeilstrecke.EndNode = startBauteilTeilstrecke.StartNode;
        } 
    }
}
