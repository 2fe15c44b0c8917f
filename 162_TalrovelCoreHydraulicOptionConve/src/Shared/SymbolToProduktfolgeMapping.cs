/*
 * Mutable pair that assigns a product-sequence id to a symbol id.
 */
using System;

namespace Talrovel.Core.Hydraulic.OptionConverter.Shared
{
    [Serializable]
    public class SymbolToProduktfolgeMapping
    {
        public string ProduktfolgeId { get; set; }

        public string SymbolId { get; set; }
    }
}
