/*
 * Wraps a hydraulic calculation result with lookups between sections, flowpaths and components.
 * The constructor indexes sections by id and components by handle. It then walks every flowpath to
 * precompute, for each section, the sets of sections that follow and precede it. Neighbour queries
 * either read these precomputed tables or scan the first flowpath that contains a section.
 * Component and section queries match through the CAD handles listed on each section.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Upw;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Talrovel.Core.Isometric.ExtensionMethods
{
    public class CalculationResultExtender
    {
        private readonly CalculationResult _result;
        private readonly Dictionary<SectionId, Section> _sections;
        private readonly Dictionary<CadHandle, Component> _components;
        private readonly IReadOnlyDictionary<SectionId, SectionId[]> _successors;
        private readonly IReadOnlyDictionary<SectionId, SectionId[]> _predecessors;
        public CalculationResultExtender(CalculationResult result)
        {
            _result = result;
            // ToDictionary throws ArgumentException when two sections share an id or two
            // components share a handle, so the result must have unique keys for both.
            _sections = _result.Sections.ToDictionary(x => x.Id, x => x);
            _components = _result.Components.ToDictionary(component => component.BauteilHandle, component => component);


            _predecessors = BuildPredecessors();
            _successors = BuildSuccessors();
        }

        private IReadOnlyDictionary<SectionId, SectionId[]> BuildPredecessors()
        {
            return BuildRelation(x => x.Reverse());
        }
        private IReadOnlyDictionary<SectionId, SectionId[]> BuildSuccessors()
        {
            return BuildRelation(x => x);
        }
        /// <summary>
        /// Keys every section id with an empty set, then adds an edge from each id to the next one
        /// in each flowpath after transformIds. The HashSet drops edges repeated across flowpaths.
        /// Example: flowpaths [A,B,C] and [D,B,C] give successors A→{B}, D→{B}, B→{C}, C→{} and
        /// predecessors B→{A,D}, C→{B}. A flowpath id missing from Sections makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        private IReadOnlyDictionary<SectionId, SectionId[]> BuildRelation(
            Func<IEnumerable<SectionId>, IEnumerable<SectionId>> transformIds)
        {
            Dictionary<SectionId, HashSet<SectionId>> relations = _result.Sections.ToDictionary(s => s.Id, _ => new HashSet<SectionId>());

            foreach (Flowpath flowpath in _result.Flowpaths)
            {
                SectionId[] ids = transformIds(flowpath.SectionIds).ToArray();

                // Stopping at Length - 1 gives the last id no outgoing edge. Flowpaths with fewer
                // than two ids add nothing.
                for (int i = 0; i < ids.Length - 1; i++)
                {
                    SectionId id1 = ids[i];
                    SectionId id2 = ids[i + 1];
                    relations[id1].Add(id2);
                }
            }

            return new ReadOnlyDictionary<SectionId, SectionId[]>(relations.ToDictionary(x => x.Key, x => x.Value.ToArray()));
        }

        /// <summary>
        /// Only the first flowpath containing the section is consulted, so at a junction the result
        /// follows that path alone; GetSuccessors returns all neighbours. Returns null when the
        /// section is on no flowpath or is the last on its path.
        /// </summary>
        public Section? TryGetNextSection(SectionId sectionId)
        {
            Flowpath? flowpath = TryGetFlowpath(sectionId);
            if (flowpath is null)
            {
                return null;
            }

            SectionId[] flowpathSectionIds = flowpath.SectionIds;
            return GetSectionFromIds(flowpathSectionIds, sectionId);
        }

        public Section? TryGetPreviousSection(SectionId sectionId)
        {
            Flowpath? flowpath = TryGetFlowpath(sectionId);
            if (flowpath is null)
            {
                return null;
            }

            // Reversing the ids lets the same forward search in GetSectionFromIds find the
            // preceding section instead.
            SectionId[] flowpathSectionIds = flowpath.SectionIds.AsEnumerable().Reverse().ToArray();
            return GetSectionFromIds(flowpathSectionIds, sectionId);
        }

        private Section? GetSectionFromIds(SectionId[] flowpathSectionIds, SectionId sectionId)
        {
            for (int index = 0; index < flowpathSectionIds.Length; index++)
            {
                SectionId id = flowpathSectionIds[index];
                // A match at the last index has no follower, so it is passed over and the loop
                // continues. The first match that has a follower wins.
                if (sectionId == id && (index + 1) < flowpathSectionIds.Length)
                {
                    return TryGetSectionById(flowpathSectionIds[index + 1]);
                }
            }

            return null;
        }

        private Flowpath? TryGetFlowpath(SectionId sectionId)
        {
            return _result.Flowpaths.FirstOrDefault(f => f.SectionIds.Contains(sectionId));
        }

        public Section? TryGetSectionById(SectionId sectionId)
        {
            if (_sections.TryGetValue(sectionId, out Section? section))
            {
                return section;
            }

            return null;
        }

        /// <summary>
        /// Sections with no neighbours get an empty array. An id not among the result's sections
        /// throws KeyNotFoundException.
        /// </summary>
        public SectionId[] GetSuccessors(SectionId id)
        {
            return _successors[id];
        }

        public SectionId[] GetPredecessors(SectionId id)
        {
            return _predecessors[id];
        }

        /// <summary>
        /// Scans every section of every flowpath. The HashSet keeps each flowpath only once, even
        /// when the component appears in several of its sections.
        /// </summary>
        public Flowpath[] GetFlowPaths(Component component)
        {
            HashSet<Flowpath> flowpaths = new HashSet<Flowpath>();

            foreach (Flowpath flowpath in _result.Flowpaths)
            {
                foreach (SectionId sectionId in flowpath.SectionIds)
                {
                    Component[] containedComponents = GetComponentsInSection(sectionId);
                    if (containedComponents.Contains(component))
                    {
                        flowpaths.Add(flowpath);
                    }
                }
            }

            return flowpaths.ToArray();
        }

        private Component[] GetComponentsInSection(SectionId sectionId)
        {
            // The indexer throws KeyNotFoundException for an id missing from _sections.
            Section section = _sections[sectionId];
            if (section is null)
            {
                return Array.Empty<Component>();
            }

            List<Component> components = new List<Component>();
            foreach (CadHandle cadHandle in section.CadHandles)
            {
                // Handles with no matching component in the result are skipped.
                if (_components.TryGetValue(cadHandle, out Component? component))
                {
                    components.Add(component);
                }
            }

            return components.ToArray();
        }

        public IEnumerable<Section> GetSections(UpwComponent component)
        {
            // The component's Id is wrapped as a CadHandle so it can be compared with the handles
            // stored on sections. The query is lazy and rescans all sections each time it is
            // enumerated.
            CadHandle cadHandle = new CadHandle(component.Id);
            return _result.Sections.Where(s => s.CadHandles.Contains(cadHandle));
        }

        public IEnumerable<Component> GetComponents(Section section)
        {
            // Lazy as well: it rescans all components on each enumeration.
            return _result.Components.Where(c => section.CadHandles.Contains(c.BauteilHandle));
        }
    }
}
