/*
 * Holds a hydraulic network as flat arrays of sections, flowpaths, components and circulation
 * systems that are linked only by string ids. It resolves ids downward: a flowpath id gives the
 * component ids of its sections, and a section id gives that section's component ids. The
 * constructors do not check the links, so a broken or duplicate id only fails when a lookup runs.
 */
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Api.Upw.HydraulicMap
{
    public class Map
    {
        /// <summary>
        /// Chains to the full constructor with an empty dictionary, so a map built without ring
        /// sections still has a non-null RingSections.
        /// </summary>
        public Map(Section[] sections, Flowpath[] flowpaths, Flowpath[] totalFlowpaths, Component[] components, CirculationSystem[] circulationSystems) : this(sections, flowpaths, totalFlowpaths, components, circulationSystems, new Dictionary<string, string>())
        {
        }

        public Map(Section[] sections, Flowpath[] flowpaths, Flowpath[] totalFlowpaths, Component[] components, CirculationSystem[] circulationSystems, IReadOnlyDictionary<string, string> ringSections)
        {
            Sections = sections;
            Flowpaths = flowpaths;
            TotalFlowpaths = totalFlowpaths;
            Components = components;
            CirculationSystems = circulationSystems;
            RingSections = ringSections;
        }
        public Flowpath[] Flowpaths { get; }

        public Flowpath[] TotalFlowpaths { get; }

        public Component[] Components { get; }

        public Section[] Sections { get; }

        public CirculationSystem[] CirculationSystems { get; }


        public IReadOnlyDictionary<string, string> RingSections { get; }

        public string[] GetIds4Flowpath(string id)
        {
            // Single throws if no flowpath, or more than one, has this id, so flowpath ids must be
            // unique.
            var flowpath = Flowpaths.Single(s => s.Id == id);

            // Order follows Sections, not the flowpath, and section ids with no matching section
            // are skipped; for example, sections A{c1,c2} and B{c2,c3} give c1,c2,c3, because
            // Distinct keeps only the first c2.
            var sectionIds = Sections.Where(s => flowpath.SectionIds.Contains(s.Id)).SelectMany(s => s.ComponentIds).Distinct().ToArray();
            return sectionIds;
        }

        public string[] GetIds4Section(string id)
        {
            var section = Sections.Single(s => s.Id == id);
            // Returns the section's own array rather than a copy, after the same uniqueness rule
            // as above.
            return section.ComponentIds;
        }
    }
}
