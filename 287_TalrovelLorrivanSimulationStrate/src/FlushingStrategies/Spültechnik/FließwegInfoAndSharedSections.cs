/*
 * Pairs one FließwegInfo with a list of shared section names, both fixed at construction.
 */
using System.Collections.Generic;

namespace Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies.Spültechnik
{
    internal class FließwegInfoAndSharedSections
    {
        public FließwegInfoAndSharedSections(FließwegInfo fließwegInfo, List<string> sharedSections)
        {
            FließwegInfo = fließwegInfo;
            // The list reference is stored as passed, so later changes by the caller show through
            // here.
            SharedSections = sharedSections;
        }

        public FließwegInfo FließwegInfo { get; }
        public List<string> SharedSections { get; }
    }
}
