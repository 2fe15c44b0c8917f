/*
 * Extends the base capture options with one get-only flag, IsSectionSplitSupported. The base
 * constructor receives the symbol-to-prefix mappings first, and the flag is stored after that
 * call.
 */
using System;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable
{
    [Serializable]
    public class HeizungsErfassungsOptionen : ErfassungsOptionen
    {
        public HeizungsErfassungsOptionen(SymbolToPrefixMappingOptionen[] symbolToPrefixMappings, bool isSectionSplitSupported)
            : base(symbolToPrefixMappings)
        {
            IsSectionSplitSupported = isSectionSplitSupported;
        }

        public bool IsSectionSplitSupported { get; }
    }
}
