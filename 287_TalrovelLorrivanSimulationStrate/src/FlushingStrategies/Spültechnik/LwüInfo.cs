/*
 * Groups one ComponentInfo with the FließwegInfoAndSharedSections entries collected for it, both
 * set once in the constructor and exposed read-only.
 */
using System.Collections.Generic;

namespace Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies.Spültechnik
{
    internal class LwüInfo
    {
        public LwüInfo(ComponentInfo lwüComponentInfo, List<FließwegInfoAndSharedSections> cVentilFließwegeWithSharedLwüSections)
        {
            LwüComponentInfo = lwüComponentInfo;
            // The list is kept by reference, not copied.
            CVentilFließwegeWithSharedLwüSections = cVentilFließwegeWithSharedLwüSections;
        }

        public ComponentInfo LwüComponentInfo { get; }
        public List<FließwegInfoAndSharedSections> CVentilFließwegeWithSharedLwüSections { get; }

    }
}
