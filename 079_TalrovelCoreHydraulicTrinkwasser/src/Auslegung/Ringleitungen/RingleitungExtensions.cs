/*
 * Collects the pipe sections around a ring by walking the nodes at both ends of its sections.
 * Sections branching off the ring exclude the ring's own sections and its inlet and through
 * sections. Supplied sections further exclude the outlet. The ring-and-adjacent set keeps the ring
 * sections and drops only the inlet and outlet. All results pass through Distinct or Except, so no
 * section appears twice, and the Cast throws if a collected section is not a
 * TrinkwasserTeilstrecke.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen
{
    /// <summary>
    /// Extensions für Ringleitungen.
    /// </summary>
    public static class RingleitungExtensions
    {
        /// <summary>
        /// Alle Teilstrecken die von der Ringleitung kommend versorgt werden.
        /// </summary>
        /// <param name="ringleitung">The ringleitung.</param>
        /// <returns>all teilstrecken.</returns>
        public static IEnumerable<TrinkwasserTeilstrecke> ErmittleAlleAbgehendeTeilstrecken(this Ringleitung ringleitung)
        {
            // Nodes shared by two ring sections are visited only once. Every section at those
            // nodes that is not in ring.Teilstrecken is kept. Except then removes the inlet and
            // through sections and also drops any duplicates.
            return ringleitung.Teilstrecken
                .SelectMany(ts => new ITeilstreckenNode[] { ts.StartNode, ts.EndNode })
                .Distinct()
                .SelectMany(node => node.Teilstrecken.Where(ts => !ringleitung.Teilstrecken.Contains(ts)))
                .Except(new TrinkwasserTeilstrecke[] { ringleitung.EingangsTeilstrecke, ringleitung.DurchgangsTeilstrecke })
                .Cast<TrinkwasserTeilstrecke>();
        }

        /// <summary>
        /// Ermittelt, alle vom Ring versorgten Teilstrecken (ohne Eingangs-, Durchgangs- und Ausgangsteilstrecke) die nicht in den Ring selbst gehören.
        /// </summary>
        /// <param name="ringleitung">The ringleitung.</param>
        /// <returns>all delivered teilstrecken.</returns>
        public static IEnumerable<TrinkwasserTeilstrecke> ErmittleVomRingVersorgteTeilstrecken(this Ringleitung ringleitung)
        {
            // The same set without the outlet section, so only sections that the ring actually
            // feeds remain.
            return ringleitung.ErmittleAlleAbgehendeTeilstrecken()
                .Except(new[] { ringleitung.AusgangsTeilstrecke });
        }

        public static IEnumerable<TrinkwasserTeilstrecke> BerechneRingUndAngrenzendeTeilstrecken(this Ringleitung ringleitung,
            out TrinkwasserTeilstrecke[] ringUndAngrenzendeTeilstrecken)
        {
            // One hop from AlleTeilstrecken: every section touching their nodes, the ring sections
            // included, minus the inlet and outlet. The array is filled eagerly.
            ringUndAngrenzendeTeilstrecken = ringleitung.AlleTeilstrecken
                .SelectMany(ts => ts.StartNode.Teilstrecken.Concat(ts.EndNode.Teilstrecken))
                .Distinct()
                .Except(new TrinkwasserTeilstrecke[] { ringleitung.EingangsTeilstrecke, ringleitung.AusgangsTeilstrecke })
                .Cast<TrinkwasserTeilstrecke>()
                .ToArray();

            // Reaches one hop further from the array and is evaluated lazily, only when the caller
            // enumerates it.
            return ringUndAngrenzendeTeilstrecken
                .SelectMany(ts => ts.StartNode.Teilstrecken.Concat(ts.EndNode.Teilstrecken))
                .Distinct()
                .Except(new TrinkwasserTeilstrecke[] { ringleitung.EingangsTeilstrecke, ringleitung.AusgangsTeilstrecke })
                .Cast<TrinkwasserTeilstrecke>();
        }
    }
}
