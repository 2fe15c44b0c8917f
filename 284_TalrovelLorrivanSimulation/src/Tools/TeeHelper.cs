/*
 * Classifies how water passes a tee for a given section, from the sections meeting at a node and
 * the signed volume flows of the matching solved pipes. Sections are indexed by both end parts,
 * and a node with exactly three sections is treated as a tee. GetTeeSituation combines
 * counter-flow on the two core lines, split versus merge, and whether the section flows in, with
 * the section's branch flag into one TeeFlowSituation.
 */
using System.Collections.Generic;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Common.Domaintypes.Hydraulik;
using System.Linq;
using Talrovel.Common.HardyCross.Model;

namespace Talrovel.Lorrivan.Simulation.Tools
{
    internal class TeeHelper
    {
        private readonly Dictionary<string, Pipe> _pipes;
        private readonly Dictionary<PartId, HashSet<INetworkSection>> _sectionsByPartId;

        public TeeHelper(INetworkSection[] sections, IEnumerable<Pipe> pipes)
            : this(CreateSectionsByPartId(sections), pipes) {
        }

        /// <summary>
        /// Each section is listed under both its start and end part; the HashSet keeps a section
        /// whose ends share a part from appearing twice.
        /// </summary>
        public static Dictionary<PartId, HashSet<INetworkSection>> CreateSectionsByPartId(INetworkSection[] sections) {
            var result = new Dictionary<PartId, HashSet<INetworkSection>>();
            foreach (INetworkSection networkSection in sections) {
                if (!result.ContainsKey(networkSection.StartingPart)) {
                    result.Add(
                        networkSection.StartingPart,
                        new HashSet<INetworkSection>()
                        );
                }
                result[networkSection.StartingPart].Add(networkSection);
                if (!result.ContainsKey(networkSection.EndingPart)) {
                    result.Add(
                        networkSection.EndingPart,
                        new HashSet<INetworkSection>()
                        );
                }
                result[networkSection.EndingPart].Add(networkSection);
            }
            return result;
        }


        /// <summary>
        /// Null pipes are dropped and the rest keyed by Id; ToDictionary throws on a duplicate Id.
        /// </summary>
        public TeeHelper(Dictionary<PartId, HashSet<INetworkSection>> sectionsByPartId, IEnumerable<Pipe> pipes)
        : this(sectionsByPartId, pipes.Where(p => p != null).ToDictionary(p => p.Id, p => p)) {
        }

        public TeeHelper(Dictionary<PartId, HashSet<INetworkSection>> sectionsByPartId, Dictionary<string, Pipe> pipes)
        {
            _sectionsByPartId = sectionsByPartId;
            _pipes = pipes;
        }

        public TeeFlowSituation GetTeeSituation(INetworkSection section, PartId node)
        {
            // Throws KeyNotFoundException if the node is not an end of any indexed section.
            INetworkSection[] datamodelSections = _sectionsByPartId[node].ToArray();
            //only tees are interesting for the simulation
            if (datamodelSections.Length != 3)
                return TeeFlowSituation.None;

            //does the water flow into the tee or from it?
            var teeConnection = Equals(section.StartingPart, node) ? section.StartingTee : section.EndingTee;
            if (teeConnection == null) //for minor pipes, tees can be undefined.
                return TeeFlowSituation.None;
            
            //is it a 'Stromtrennung' or a 'Gegenlauf'?
            var isGegenlauf = GetIsGegenlauf(datamodelSections, node);

            //is the section flowing towards the Tee?
            var isIncomming = GetIsIncoming(section, node);

            //is it a 'Stromtrennung' or a 'Gegenlauf'?
            var isStromTrennung = GetIsStromtrennung(datamodelSections, node);

            return GetSituation(isGegenlauf, teeConnection.IsBranch, isStromTrennung, isIncomming);
        }

        private bool GetIsGegenlauf(INetworkSection[] sections, PartId node)
        {
            //the sections connecting with the tee, that are not the branch
            var coreLines = sections.Where(s =>
                    (Equals(s.StartingPart, node) && s.StartingTee?.IsBranch == false) ||
                    (Equals(s.EndingPart, node) && s.EndingTee?.IsBranch == false))
                .ToArray();

            //only if both are true, a tee with 'Gegenlauf' is present.
            if (coreLines.Length != 2)
                return false;

            var section0IsIncomming = GetIsIncoming(coreLines[0], node);
            var section1IsIncomming = GetIsIncoming(coreLines[1], node);

            //both have to be incomming or outgoing.
            return section0IsIncomming == section1IsIncomming;
        }

        private bool GetIsIncoming(INetworkSection section, PartId node)
        {
            // A section without a solved pipe counts as zero flow and so as not incoming; positive
            // flow runs from starting to ending part.
            var flow = _pipes.TryGetValue(section.Id.Value, out var pipe) 
                ? pipe.Volumenstrom 
                : Volumenstrom.Zero;
            return (section.StartingPart == node && flow < Volumenstrom.Zero) ||
                   (section.EndingPart == node && flow > Volumenstrom.Zero);
        }

        /// <summary>
        /// Counts sections that are not incoming, zero-flow ones included; two or more of them make
        /// the tee a split, otherwise a merge.
        /// </summary>
        private bool GetIsStromtrennung(INetworkSection[] sections, PartId node)
        {
            //if two of the three pipes are outgoing or incoming.
            return (new[]
            {
                GetIsIncoming(sections[0], node),
                GetIsIncoming(sections[1], node),
                GetIsIncoming(sections[2], node)
            }.Count(i => !i) > 1);
        }

        /// <summary>
        /// Example: flow enters through core line A and leaves through core line B and the branch;
        /// the core lines differ, so no counter-flow, and two outgoing make a split: B yields
        /// DurchgangStromtrennung, the branch AbgangStromtrennung, and incoming A None.
        /// </summary>
        private TeeFlowSituation GetSituation(bool isGegenlauf, bool isBranch, bool isStromTrennung, bool isIncomming)
        {
            if (isGegenlauf)
            {
                // With counter-flow the classification belongs to the core lines, so the branch
                // gets None.
                if (isBranch)
                    return TeeFlowSituation.None;

                return isStromTrennung ? TeeFlowSituation.GegenlaufStromtrennung : TeeFlowSituation.GegenlaufStromvereinigung;
            }

            // In a split only outgoing sections, and in a merge only incoming ones, get a
            // situation.
            if (isStromTrennung)
            {
                if (isIncomming)
                    return TeeFlowSituation.None;

                return isBranch ? TeeFlowSituation.AbgangStromtrennung : TeeFlowSituation.DurchgangStromtrennung;
            }
            else
            {
                if (!isIncomming)
                    return TeeFlowSituation.None;

                return isBranch ? TeeFlowSituation.AbgangStromvereinigung : TeeFlowSituation.DurchgangStromvereinigung;
            }
        }
    }
}
