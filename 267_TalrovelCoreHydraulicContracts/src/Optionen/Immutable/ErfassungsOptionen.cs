/*
 * Abstract base for capture options that looks up a prefix by symbol id in its symbol-to-prefix
 * mappings, serving as a read-only prefix repository.
 */
using System;
using System.Linq;

using Talrovel.Core.Hydraulic.Services;

namespace Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable
{
    [Serializable]
    public abstract class ErfassungsOptionen: IReadonlyBauteilPrefixRepository
    {
        protected ErfassungsOptionen(SymbolToPrefixMappingOptionen[] symbolToPrefixMappings)
        {
            SymbolToPrefixMappings = symbolToPrefixMappings;
        }
        
        public SymbolToPrefixMappingOptionen[] SymbolToPrefixMappings { get; }

        /// <summary>
        /// Returns null when no mapping matches; SingleOrDefault throws InvalidOperationException
        /// if two mappings share the symbol id, so ids must be unique.
        /// </summary>
        public string TryGetPrefix(string symbolId)
        {
            return SymbolToPrefixMappings.SingleOrDefault(m => m.SymbolId == symbolId)?.Prefix;
        }
    }
}
