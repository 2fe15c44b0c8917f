/*
 * Immutable, serializable pair mapping a symbol id to a component prefix;
 * ErfassungsOptionen.TryGetPrefix searches an array of these.
 */
using System;

namespace Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable
{
    [Serializable]
    public class SymbolToPrefixMappingOptionen
    {
        public SymbolToPrefixMappingOptionen(string symbolId, string prefix)
        {
            SymbolId = symbolId;
            Prefix = prefix;
        }

        public string Prefix { get; }
        public string SymbolId { get; }

        public override string ToString()
        {
            // For symbol A1 and prefix WT this yields A1 => Prefix 'WT'.
            return SymbolId + " => Prefix '" + Prefix + "'";
        }
    }
}
