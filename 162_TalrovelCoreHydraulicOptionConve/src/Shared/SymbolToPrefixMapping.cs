/*
 * Links a symbol id, fixed at construction, to a changeable prefix; OptionenModel.SetPrefix
 * creates and updates these objects.
 */
using System;

namespace Talrovel.Core.Hydraulic.OptionConverter.Shared
{
    [Serializable]
    public class SymbolToPrefixMapping
    {
        public SymbolToPrefixMapping(string symbolId)
        {
            SymbolId = symbolId;
            Prefix = "";
        }

        public string Prefix { get; set; }
        public string SymbolId { get; }
    }
}
