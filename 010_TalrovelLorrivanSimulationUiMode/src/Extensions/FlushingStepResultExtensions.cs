/*
 * Turns one flushing step's section results into the ordered list of UiSection view models. Both
 * public entry points select the section results, either only the flushed ones or all of them, and
 * hand them to CreateUiSections. That method pairs each result with its NetworkSection, an
 * optional sequence number, the step number and an optional ring id. Internal sections are then
 * dropped, the rest are sorted along the flow paths with each ring's members after their head, and
 * the last section of each ring block is flagged. A null step result produces an empty array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Ui.Model.Implementation;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Network;

namespace Talrovel.Lorrivan.Simulation.Ui.Model.Extensions
{
    public static class FlushingStepResultExtensions
    {
        /// <summary>
        /// Keeps only the section results marked as included in the flushing process; the optional
        /// maps supply per-section sequence numbers and ring ids.
        /// </summary>
        public static IEnumerable<UiSection> GetFlushedSections(this IFlushingStepResult stepResult,
            IDictionary<string, NetworkSection> networkSectionDictionary,
            IEnumerable<Flowpath> flowPaths,
            Dictionary<string, int> wasserWechselInSequenz = null,
            IReadOnlyDictionary<string, string> ringSections = null)
        {
            var resultSections = stepResult?.SectionResults.Where(s => s.IncludedInTheFlushingProcess)
                                 ?? Array.Empty<ISectionResult>();

            return CreateUiSections(stepResult, resultSections, networkSectionDictionary, flowPaths, wasserWechselInSequenz, ringSections);
        }

        /// <summary>
        /// Passes every section result on, without sequence numbers; internal sections are still
        /// removed later in CreateUiSections.
        /// </summary>
        public static IEnumerable<UiSection> GetNonInternalSections(this IFlushingStepResult stepResult,
            IDictionary<string, NetworkSection> networkSectionDictionary,
            IEnumerable<Flowpath> flowPaths,
            IReadOnlyDictionary<string, string> ringSections)
        {
            var resultSections = stepResult?.SectionResults
                                 ?? Array.Empty<ISectionResult>();

            return CreateUiSections(stepResult, resultSections, networkSectionDictionary, flowPaths, null, ringSections);
        }

        private static IEnumerable<UiSection> CreateUiSections(this IFlushingStepResult stepResult, IEnumerable<ISectionResult> resultSections, IDictionary<string, NetworkSection> networkSectionDictionary, IEnumerable<Flowpath> flowPaths, Dictionary<string, int> wasserWechselInSequenz, IReadOnlyDictionary<string, string> ringSections)
        {
            var sections = new List<UiSection>();
            UiSection sectionVm;
            int sequence = 0;
            foreach (var sectionResult in resultSections)
            {
                // The indexer throws KeyNotFoundException when a result's section id is absent
                // from the network dictionary.
                var networkSection = networkSectionDictionary[sectionResult.Id.Value];
                sectionVm = new UiSection(
                    sectionResult,
                    networkSection,
                    wasserWechselInSequenz?.TryGetValue(sectionResult.Id.Value, out sequence) == true ? sequence : null,
                    stepResult?.Number,
                    ringSections != null && ringSections.TryGetValue(sectionResult.Id.Value, out var ringSectionId) ? ringSectionId : null);
                sections.Add(sectionVm);
            }

            // Internal sections are filtered out before sorting, so they never reach the sorter or
            // the ring flags.
            var sortedSections = SortSections(sections.Where(s => !s.IsInternal).ToArray(), flowPaths);
            // Must run after sorting, since the flag depends on which sections end up next to each
            // other.
            SetIsLastRingSection(sortedSections);

            return sortedSections;
        }

        /// <summary>
        /// Kennzeichnet den letzten Abschnitt eines RingId-Blocks.
        /// Die Sortierung stellt sicher, dass die Ringabschnitte zusammenhängend
        /// hintereinander aufgeführt werden – der Wechsel zwischen verschiedenen
        /// RingIds oder zu hierarchischen Abschnitten bestimmt daher das Ende.
        /// </summary>
        private static void SetIsLastRingSection(UiSection[] sections)
        {
            UiSection previous = null;
            foreach (var section in sections)
            {
                // A block ends where the ring id changes after a ring section: ring ids A, A,
                // null, B flag the second A here and B after the loop.
                if (previous != null
                    && section.RingId != previous.RingId
                    && previous.RingId != null)
                {
                    previous.IsLastRingSection = true;
                }

                previous = section;
            }

            // The final section closes its own block if it belongs to a ring.
            if (previous?.RingId != null)
            {
                previous.IsLastRingSection = true;
            }
        }

        private static UiSection[] SortSections(UiSection[] sections, IEnumerable<Flowpath> flowPaths)
        {
            // Without flow paths the input order is kept and ring grouping is skipped, so members
            // of one ring may form several blocks, each flagged as ending.
            if (flowPaths == null)
            {
                return sections;
            }

            // Reuses the array when the caller already passed one instead of copying the sequence.
            var flowPathsArray = flowPaths as Flowpath[] ?? flowPaths.ToArray();
            var sortedSections = SectionSorter.SortSections(sections, flowPathsArray);
            return SortRingSections(sortedSections);
        }

        // Abschnitte, die zu einem Ring gehören, jedoch nicht mit der RingSection-eigenen SectionId angesprochen wurden, in die sortierte Liste einfügen (z.B. weil sie im Entleeren-Schritt angesprochen wurden)
        private static UiSection[] SortRingSections(UiSection[] sections)
        {
            // Keeps sections without a ring, plus ring heads whose RingId equals their own Id, in
            // flow order. All other ring members are inserted after their head, or appended at the
            // end if their head is not present.
            var ringSections = sections.Where(s => string.IsNullOrEmpty(s.RingId) || s.RingId == s.Id).ToArray();
            var notSortedRingSections = sections.Except(ringSections).ToArray();
            var sortedSections = new List<UiSection>();
            foreach (var section in ringSections)
            {
                sortedSections.Add(section);
                if (!string.IsNullOrEmpty(section.RingId))
                {
                    // Inserts all members carrying the head's ring id directly after it, keeping
                    // their order from the flow sort.
                    AddRingSections(section.RingId, sortedSections, notSortedRingSections);
                }
            }

            // Members whose head was absent go at the end, grouped by ring id in order of first
            // appearance so each ring still forms one block.
            sortedSections.AddRange(notSortedRingSections.Where(s => !sortedSections.Contains(s)).GroupBy(s => s.RingId).SelectMany(g => g).ToArray());

            return sortedSections.ToArray();
        }

        private static void AddRingSections(string sectionRingId, List<UiSection> sortedSections, UiSection[] ringSections)
        {
            foreach (var ringSection in ringSections)
            {
                if (ringSection.RingId == sectionRingId)
                {
                    sortedSections.Add(ringSection);
                }
            }
        }
    }
}
