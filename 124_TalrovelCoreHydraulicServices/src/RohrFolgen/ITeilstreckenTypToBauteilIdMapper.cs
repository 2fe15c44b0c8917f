/*
 * Maps a TeilstreckenTyp and Medium to a symbol id, tests whether a symbol id is a pipe series
 * symbol, and lists all pipe symbol ids.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.RohrFolgen
{
    public interface ITeilstreckenTypToBauteilIdMapper
    {
        string GetSymbolId(TeilstreckenTyp teilstreckenTyp, Medium medium);
        bool IsRohrFolgeSymbolId(string symbolId);
        IEnumerable<string> AllRohrSymbolIds { get; }
    }
}
