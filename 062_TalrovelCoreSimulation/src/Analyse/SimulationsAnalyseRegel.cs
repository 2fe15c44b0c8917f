/*
 * Turns the sections of a simulated network into a coloured analysis result: a subclass maps each
 * section to a group, the section's drawing handles are looked up by its Id and filtered, and
 * sections sharing a group Id and colour become one result item. The core and the handle
 * dictionary are fetched through getters on each Execute, and Execute uses the returned core
 * directly, so CanExecute should be true first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Properties;

namespace Talrovel.Core.Simulation.Analyse
{
    internal abstract class SimulationsAnalyseRegel : AnalyseRegel
    {
        private readonly Func<IDictionary<string, string[]>> _sectionHandlesDictionaryGetter;
        private readonly Func<SimulationCore> _simulationCoreGetter;

        protected SimulationsAnalyseRegel(Func<SimulationCore> simulationCoreGetter, Func<IDictionary<string, string[]>> sectionHandlesDictionaryGetter, string name, string description)
            : base(name, description, Resources.SimulationsAnalysen_Header)
        {
            _simulationCoreGetter = simulationCoreGetter;
            _sectionHandlesDictionaryGetter = sectionHandlesDictionaryGetter;
        }

        /// <summary>
        /// Returns false when the getter yields null, so no analysis is offered until a core exists
        /// and has been simulated.
        /// </summary>
        public override bool CanExecute => _simulationCoreGetter()?.IsSimulated ?? false;

        public override RohrnetzAnalyseResult Execute()
        {
            IDictionary<string, string[]> sectionsHandlesDictionary = _sectionHandlesDictionaryGetter();
            // A section reachable from several boilers would appear once per boiler; Distinct
            // keeps a single entry.
            Section[] alleTeilstrecken = _simulationCoreGetter().Boilers.SelectMany(b => b.Sections)
                .Distinct()
                .ToArray();
            return ErmittleTeilstreckenAnalyseResult(alleTeilstrecken, TryGetGruppe,
                tsName =>
                {
                    string[] handles;
                    // A section with no dictionary entry gets no handles but can still produce a
                    // group.
                    return sectionsHandlesDictionary.TryGetValue(tsName, out handles) ? handles : Array.Empty<string>();
                });
        }

        protected abstract AnalyseGruppe TryGetGruppe(Section teilstrecke);

        protected RohrnetzAnalyseResult ErmittleTeilstreckenAnalyseResult(IEnumerable<Section> teilstrecken, Func<Section, AnalyseGruppe> getGruppeFunc, Func<string, string[]> tryGetSectionHandles)
        {
            var teilstreckenInfos = new List<TeilstreckenInfo>();
            foreach (Section section in teilstrecken)
            {
                var gruppe = getGruppeFunc(section);
                // A null group means the subclass leaves this section out of the result.
                if (gruppe != null)
                {
                    var sectionHandles = tryGetSectionHandles(section.Id);
                    sectionHandles = FilterHandlesToColorize(section, sectionHandles);

                    var ti = new TeilstreckenInfo
                    {
                        Gruppe = gruppe,
                        ObjectIds = sectionHandles,
                    };
                    teilstreckenInfos.Add(ti);
                }
            }

            // Sorting before GroupBy puts the items in group order, because GroupBy keeps the
            // order in which keys first occur; the handles of all sections in one group are joined
            // into one sequence.
            var analyseErgebnisItems = teilstreckenInfos.OrderBy(ts => ts.Gruppe)
                .GroupBy(ts => new { ts.Gruppe.GruppenId, ts.Gruppe.Color })
                .Select(grouping =>
                        new AnalyseErgebnisItem
                        {
                            Name = grouping.Key.GruppenId,
                            Color = grouping.Key.Color,
                            ObjectIds = grouping.SelectMany(g => g.ObjectIds),
                        })
                .ToArray();

            BerechneFarbverlauf(analyseErgebnisItems, StartFarbe, EndFarbe);

            var ergebnis = new RohrnetzAnalyseResult
            {
                Items = analyseErgebnisItems.ToArray()
            };
            return ergebnis;
        }

        /// <summary>
        /// Hook for subclasses; by default every looked-up handle is coloured.
        /// </summary>
        protected virtual string[] FilterHandlesToColorize(Section section, string[] handles)
        {
            return handles;
        }
    }
}
