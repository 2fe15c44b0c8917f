/*
 * Keeps a static list of registered collection factories and asks them in turn to build the
 * section-table view models. If the caller gives no operating case, one is derived from the media
 * of the sections. The first factory that returns a collection wins, and it is handed back through
 * the out parameter.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;


namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle
{
    public static class TeilstreckeErgebnisViewModelCollectionFactory
    {
        /// <summary>
        /// Shared by all callers. Factories are asked in the order they were added, and the same
        /// factory may be added more than once.
        /// </summary>
        private static readonly List<ITeilstreckeErgebnisViewModelCollectionFactory> ViewModelFactories =
            new List<ITeilstreckeErgebnisViewModelCollectionFactory>();
        public static void Register(ITeilstreckeErgebnisViewModelCollectionFactory factory)
        {
            ViewModelFactories.Add(factory);
        }

        public static ITeilstreckeErgebnisViewModelCollection TryCreateTeilstreckeErgebnisViewModelCollection(IEnumerable<Teilstrecke> teilstrecken, BetriebsFall? betriebsFall, TeilstreckenTabellenDependencies dependencies, out ITeilstreckeErgebnisViewModelCollectionFactory viewModelFactory)
        {
            // Set first, so every early return leaves the out value null.
            viewModelFactory = null;
            if (teilstrecken == null) { return null; }


            // Materialized once so the factories and the case detection do not enumerate the input
            // again.
            var teilstreckenArray = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();

            // A case passed by the caller always takes precedence over detection.
            if (!betriebsFall.HasValue)
            {
                betriebsFall = TryGetBetriebsFall(teilstreckenArray);

            }

            if (!betriebsFall.HasValue){
                return null;
            }

            // Only the first factory with a non-null result is used. If none succeeds, the method
            // returns null with a null factory.
            foreach (var factory in ViewModelFactories)
            {
                
                var viewModelCollection = factory.TryCreateViewModelCollection(teilstreckenArray, betriebsFall.Value, dependencies);
                if (viewModelCollection != null)
                {
                    viewModelFactory = factory;
                    return viewModelCollection;
                }
            }
            
            return null;
        }
        
        /// <param name="teilstrecken">Die zu untersuchenden Teilstrecken</param>
        private static BetriebsFall? TryGetBetriebsFall(IEnumerable<Teilstrecke> teilstrecken)
        {
            if (teilstrecken == null) { return null; }

            var teilstreckenArray = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();
            // An empty list returns null here, so the First() call below never runs on an empty
            // array.
            if (!teilstreckenArray.Any()) { return null; }

            // Priority: any cold-water section selects the draw-off case. Otherwise any heating
            // section selects the heating case, and otherwise any hot-water section selects the
            // draw-off case. A mixed network follows the first match in this order.
            if (teilstreckenArray.FirstOrDefault(ts => ts.Medium == Medium.PWC) != null)
            {
                return BetriebsFall.Entnahme;
            }

            if (teilstreckenArray.FirstOrDefault(ts => ts.Medium.IstHeizungsMedium()) != null)
            {
                return BetriebsFall.Heizung;
            }

            if (teilstreckenArray.FirstOrDefault(ts => ts.Medium == Medium.PWH) != null)
            {
                return BetriebsFall.Entnahme;
            }

            // Reached only when no section is cold water, heating or hot water. The first
            // section's design case then decides.
            return teilstreckenArray.First().AuslegungsFall.BetriebsFall;
        }
    }
}
