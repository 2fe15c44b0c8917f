/*
 * Scans every flowpath of a calculation result for neighbouring sections whose nominal widths
 * differ. It reports each such change once, keyed by the section where the new width begins. The
 * public method gathers per-flowpath changes and merges them across flowpaths. It then uses the
 * extender's predecessor lookup to drop changes that land on sections fed by several upstream
 * sections.
 */
using System;

using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Identifiers;
using System.Collections.Generic;
using Talrovel.Core.Isometric.ExtensionMethods;
using System.Collections.ObjectModel;

namespace Talrovel.Core.Isometric
{
    public class DimensionChangeFinder
    {
        private readonly CalculationResult _calculationResult;
        private readonly CalculationResultExtender _extender;

        public DimensionChangeFinder(CalculationResult calculationResult)
        {
            _calculationResult = calculationResult;
            _extender = new CalculationResultExtender(_calculationResult);
        }

        /// <summary>
        /// The first pass keeps only the first change seen for each (from, to) pair, because
        /// flowpaths that share sections would otherwise repeat it. The second pass re-keys by the
        /// downstream section. For example, A(50)-&gt;B(40) found on two flowpaths gives one entry
        /// under B. If B also has predecessor C, B gets no entry.
        /// </summary>
        public IReadOnlyDictionary<SectionId, DimensionChange> GetDimensionChanges()
        {
            var foundChanges = new Dictionary<Tuple<SectionId, SectionId>, DimensionChange>();
            foreach (var flowpath in _calculationResult.Flowpaths)
            {
                var changesOfCurrent = GetDimensionChanges(flowpath);
                foreach (var kvp in changesOfCurrent)
                {
                    if (!foundChanges.ContainsKey(kvp.Key))
                        foundChanges.Add(kvp.Key, kvp.Value);
                }
            }

            var dimensionChangeLocations = new Dictionary<SectionId, DimensionChange>();
            foreach (var kvp in foundChanges)
            {
                var sectionIds = kvp.Key;
                var dimensionChange = kvp.Value;
                // The first pair reaching a given downstream section wins, and sections with two
                // or more predecessors are skipped entirely.
                if (!dimensionChangeLocations.ContainsKey(sectionIds.Item2) && _extender.GetPredecessors(sectionIds.Item2).Length <= 1)
                    dimensionChangeLocations.Add(sectionIds.Item2, dimensionChange);
            }
            return new ReadOnlyDictionary<SectionId, DimensionChange>(dimensionChangeLocations);
        }

        /// <summary>
        /// Compares each section's Nennweite with the one before it along the flowpath order. The
        /// first section has no predecessor here, so it never produces a change.
        /// </summary>
        private IReadOnlyDictionary<Tuple<SectionId, SectionId>, DimensionChange> GetDimensionChanges(Flowpath flowpath)
        {
            var dimensionChanges = new Dictionary<Tuple<SectionId, SectionId>, DimensionChange>();
            Section previousSection = null;
            foreach (var sectionId in flowpath.SectionIds)
            {
                var currentSection = _extender.TryGetSectionById(sectionId);
                if (previousSection != null && previousSection.Nennweite != currentSection.Nennweite)
                {
                    dimensionChanges.Add(Tuple.Create(previousSection.Id, currentSection.Id),
                        new DimensionChange(previousSection.Id, previousSection.Nennweite, currentSection.Id, currentSection.Nennweite));
                }
                previousSection = currentSection;
            }
            return new ReadOnlyDictionary<Tuple<SectionId, SectionId>, DimensionChange>(dimensionChanges);
        }
    }
}
