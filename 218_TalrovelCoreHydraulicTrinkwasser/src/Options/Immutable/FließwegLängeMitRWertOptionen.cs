/*
 * Associates an R value with a minimum flow-path length and an optional maximum. The R value and
 * minimum are fixed at construction, but the maximum can be replaced later through
 * SetzeMaximaleLänge.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
    [Serializable]
    public class FließwegLängeMitRWertOptionen
    {
        public FließwegLängeMitRWertOptionen(RWert rWert, Länge minimaleLänge, Länge? maximaleLänge)
        {
            RWert = rWert;
            MinimaleLänge = minimaleLänge;
            MaximaleLänge = maximaleLänge;
        }

        public RWert RWert { get; }
        public Länge MinimaleLänge { get; }

        public Länge? MaximaleLänge { get; private set; }

        /// <summary>
        /// Accepts null, which sets MaximaleLänge back to null.
        /// </summary>
        public void SetzeMaximaleLänge(Länge? maximaleLänge)
        {
            MaximaleLänge = maximaleLänge;
        }
    }
}
