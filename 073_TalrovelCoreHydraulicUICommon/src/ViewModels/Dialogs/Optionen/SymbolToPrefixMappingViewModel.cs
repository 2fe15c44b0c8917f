/*
 * Serializable pairing of a symbol id with a naming prefix; the prefix starts as an empty string
 * and is the only part that can change afterwards.
 */
using System;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
    [Serializable]
    public class SymbolToPrefixMappingViewModel
    {
        public SymbolToPrefixMappingViewModel(string symbolId) 
        {
            SymbolId = symbolId;
            Prefix = "";
        }

        public string Prefix { get; set; }

        public string SymbolId { get; }

        public override string ToString()
        {
             return SymbolId + " => Prefix '" + Prefix + "'";
        }
    }
}
