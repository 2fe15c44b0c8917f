/*
 * Immutable, serializable pair mapping a symbol id to a product sequence id.
 */
using System;
using System.Diagnostics;

namespace Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable
{
    [Serializable]
    [DebuggerDisplay("{SymbolId} => {ProduktfolgeId}")]
    public class SymbolToProduktfolgeMappingOptionen
    {
        /// <summary>
        /// Takes the product sequence id first, the reverse order of the
        /// SymbolToPrefixMappingOptionen constructor.
        /// </summary>
        public SymbolToProduktfolgeMappingOptionen(string produktfolgeId, string symbolId)
        {
            ProduktfolgeId = produktfolgeId;
            SymbolId = symbolId;
        }

        public string ProduktfolgeId { get; }
        public string SymbolId { get; }
    }
}
