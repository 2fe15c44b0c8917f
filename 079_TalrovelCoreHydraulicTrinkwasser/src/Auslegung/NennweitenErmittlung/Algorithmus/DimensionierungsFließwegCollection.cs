/*
 * Bundles the sizing paths of one run with its options, backtrack logging and backtrack methods;
 * only the path array and VerkleinerteHauptverteilungsLeitung can be replaced after construction.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
    internal class DimensionierungsFließwegCollection
    {
        /// <summary>
        /// The setter lets the whole array be swapped without rebuilding the collection.
        /// </summary>
        public IDimensionierungsFließweg[] DimensionierungsFließwege { get; set; }
        public TrinkwasserDimensionierungsOptionen Optionen { get; }
        public BackTrackLoggingBase BackTrackLogging { get; }
        public BacktrackMethoden BacktrackMethoden { get; }
        /// <summary>
        /// Null until a section is assigned.
        /// </summary>
        public DimensionierungsTeilstrecke VerkleinerteHauptverteilungsLeitung { get; set; } = null;

        public DimensionierungsFließwegCollection(TrinkwasserDimensionierungsOptionen optionen, BackTrackLoggingBase backTrackLogging, BacktrackMethoden backtrackMethoden)
        {
            Optionen = optionen;
            BackTrackLogging = backTrackLogging;
            BacktrackMethoden = backtrackMethoden;
        }
    }
}
