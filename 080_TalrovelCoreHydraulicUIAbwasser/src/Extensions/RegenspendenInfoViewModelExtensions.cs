/*
 * Searches an array of rain yield infos for the entry matching a rain event. Both methods return
 * null for a null array. TryGetRegenspende returns the RegenspendeHelper of the matching info, or
 * null when nothing matches.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;
using Talrovel.Common.Domaintypes.Geometrie;
using Regenspende = Talrovel.Common.Domaintypes.Geometrie.Regenspende;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;

public static class RegenspendenInfoViewModelExtensions
{
    public static RegenspendenInfoViewModel? TryGetRegenspendenInfo(this RegenspendenInfoViewModel[] infos, Regenereignis ereignis)
    {
        if (infos == null)
            return null;

        // Both the duration in minutes and the return period must match. When several entries
        // match, the first one wins.
        return infos.FirstOrDefault(i => i.RegendauerInMinuten == ereignis.RegendauerInMinuten && i.Jährlichkeit == ereignis.WiederkehrZeitInJahren);
    }

    public static Regenspende? TryGetRegenspende(this RegenspendenInfoViewModel[] infos, Regenereignis ereignis)
    {
        if (infos == null)
            return null;

        return TryGetRegenspendenInfo(infos, ereignis)?.RegenspendeHelper;
    }
}
