/*
 * Puts the sections of a flushing step into flow order: along the flow paths of the hydraulic map,
 * one path after the other, each section where it first appears. Sections no path names keep their
 * order and follow at the end.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Ui.Model.Implementation;

namespace Talrovel.Lorrivan.Simulation.Ui.Model.Extensions
{
    internal static class SectionSorter
    {
        public static UiSection[] SortSections(UiSection[] sections, Flowpath[] flowPaths)
        {
            var position = new Dictionary<string, int>();
            foreach (var sectionId in flowPaths.SelectMany(f => f.SectionIds ?? new string[0]))
            {
                if (!position.ContainsKey(sectionId))
                    position[sectionId] = position.Count;
            }

            return sections
                .Select((section, index) => (section, index))
                .OrderBy(s => position.TryGetValue(s.section.Id, out var p) ? p : position.Count + s.index)
                .Select(s => s.section)
                .ToArray();
        }
    }
}
