using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Rohrfolgen
{
    /// <summary>
    /// The pipe symbol ids of the drinking-water section options: the section type's id for the medium, as
    /// TrinkwasserRohrfolgeProvider reads them, over the drinking-water section types and media.
    /// </summary>
    public class TrinkwasserTeilstreckenTypToBauteilIdMapper : ITeilstreckenTypToBauteilIdMapper
    {
        public string GetSymbolId(TeilstreckenTyp teilstreckenTyp, Medium medium) => teilstreckenTyp.GetSymbolId(medium);

        public bool IsRohrFolgeSymbolId(string symbolId) => AllRohrSymbolIds.Contains(symbolId);

        public IEnumerable<string> AllRohrSymbolIds => TeilstreckenTyp.TrinkwasserTeilstreckenTypen
            .SelectMany(typ => TrinkwasserGewerk.Gewerk.Medien.Select(medium => GetSymbolId(typ, medium)))
            .Distinct();
    }
}
