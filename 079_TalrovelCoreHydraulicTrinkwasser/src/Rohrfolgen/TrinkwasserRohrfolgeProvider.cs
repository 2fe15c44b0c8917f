using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Rohrfolgen
{
    /// <summary>
    /// Drinking-water pipe sequence provider. Symbol ids are the base's type-and-medium ids; a group
    /// holds pipes when its id is such an id of a drinking-water section type.
    /// </summary>
    public class TrinkwasserRohrfolgeProvider : RohrfolgeProvider
    {
        protected override bool IsRohrFolgeSymbolId(string symbolId)
        {
            return TeilstreckenTyp.TrinkwasserTeilstreckenTypen.Any(typ =>
                Enum.GetValues(typeof(Medium)).Cast<Medium>().Any(medium => GetSymbolId(typ, medium) == symbolId));
        }
    }
}
