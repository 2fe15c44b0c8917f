using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor
{
    /// <summary>
    /// The pipe symbol ids of the heating section options: the section type's id for the medium, as
    /// the heating pipe series provider (167) reads them, over the heating section types and media.
    /// </summary>
    public class HeizungsTeilstreckenTypToBauteilIdMapper : ITeilstreckenTypToBauteilIdMapper
    {
        public string GetSymbolId(TeilstreckenTyp teilstreckenTyp, Medium medium) => teilstreckenTyp.GetSymbolId(medium);

        public bool IsRohrFolgeSymbolId(string symbolId) => AllRohrSymbolIds.Contains(symbolId);

        public IEnumerable<string> AllRohrSymbolIds => TeilstreckenTyp.HeizungsTeilstreckenTypen
            .SelectMany(typ => HeizungsGewerk.Gewerk.Medien.Select(medium => GetSymbolId(typ, medium)))
            .Distinct();
    }
}
