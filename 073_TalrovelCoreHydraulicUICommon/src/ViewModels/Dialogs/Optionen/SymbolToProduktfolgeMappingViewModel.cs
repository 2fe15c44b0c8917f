/*
 * Serializable pairing of a symbol id with a product sequence id; OptionenViewModel changes
 * ProduktfolgeId in place on an existing entry rather than replacing it.
 */
using System;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
    [Serializable]
    public class SymbolToProduktfolgeMappingViewModel
    {
        public string ProduktfolgeId { get; set; }

        public string SymbolId { get; set; }

        public override string ToString()
        {
            return SymbolId + " => Produktfolge '" + ProduktfolgeId + "'";
        }
    }
}
