/*
 * Contract that supplies pipe series keyed by TeilstreckenTyp and Medium. It returns a fixed
 * series by id, the default id or series, all candidates, or a symbol id. One member instead
 * returns all series grouped by a string key, together with their pipe symbols.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.ProductSeries.Contracts;

namespace Talrovel.Core.Hydraulic.Services.RohrFolgen
{
    public interface IRohrfolgeProvider
    {
        /// <summary>
        /// Returns the concrete Produktfolge type, unlike the IProduktfolge returned by the default
        /// and list queries.
        /// </summary>
        Produktfolge GetRohrfolge(string festgelegteRohrfolgeId, TeilstreckenTyp teilstreckenTyp, Medium medium);
        string GetDefaultRohrfolgeId(TeilstreckenTyp teilstreckenTyp, Medium medium);
        IEnumerable<IProduktfolge> GetRohrfolgen(TeilstreckenTyp teilstreckenTyp, Medium medium);
        IEnumerable<IGrouping<string, RohrfolgeMitRohrSymbol>> GetGruppierteRohrfolgenMitRohrSymbols();
        IProduktfolge GetDefaultRohrfolge(TeilstreckenTyp teilstreckenTyp, Medium medium);
        string GetSymbolId(TeilstreckenTyp teilstreckenTyp, Medium medium);
    }
}
