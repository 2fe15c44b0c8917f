/*
 * Looks up and edits rain intensity entries in plain arrays, where each entry is keyed by rain
 * duration in minutes and return period in years. Lookups return the first entry whose key equals
 * the given event's key, or null. The update never changes the array it is given. It returns
 * either a rebuilt array or the same instance, so callers can treat these arrays as immutable
 * values.
 */
using System;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Extensions
{
    public static class RegenspendenInfoExtensions
    {
        public static RegenspendenInfo TryGetRegenspendenInfo(this RegenspendenInfo[] infos, Regenereignis ereignis)
        {
            if (infos == null)
                return null;

            // Both duration and return period must match. With duplicate keys the first entry
            // wins, and when nothing matches the result is null.
            return infos.FirstOrDefault(i => i.RegendauerInMinuten == ereignis.RegendauerInMinuten && i.Jährlichkeit == ereignis.WiederkehrZeitInJahren);
        }

        /// <summary>
        /// Every entry whose key matches gets the new intensity, and all other entries keep their
        /// position. If nothing matches, a new entry is put in front: updating [(10 min, 2 a)] with
        /// event (5 min, 5 a) gives [(5, 5), (10, 2)].
        /// </summary>
        public static RegenspendenInfo[] UpdateRegenspende(this RegenspendenInfo[] infos, Regenereignis ereignis, Regenspende regenspende)
        {
            var newInfos = new System.Collections.Generic.List<RegenspendenInfo>();
            var wasUpdated = false;
            var wasFound = false;

            foreach (var info in infos)
            {
                if (info.RegendauerInMinuten == ereignis.RegendauerInMinuten && info.Jährlichkeit == ereignis.WiederkehrZeitInJahren)
                {
                    wasFound = true;
                    // When every matching entry already holds the value, the original array instance
                    // is returned, so callers can detect "no change" by reference.
                    if (Math.Abs(regenspende.InLtrProSekHa - info.Regenspende.InLtrProSekHa) < double.Epsilon)
                    {
                        newInfos.Add(info);
                        continue;
                    }

                    newInfos.Add(new RegenspendenInfo(ereignis.RegendauerInMinuten, ereignis.WiederkehrZeitInJahren, regenspende));
                    wasUpdated = true;
                }
                else
                {
                    newInfos.Add(info);
                }
            }

            // One changed duplicate is enough to return the rebuilt list, which then also holds
            // the unchanged matches in their original positions.
            if (wasUpdated)
                return newInfos.ToArray();

            if (wasFound)
                return infos;

            return new[] { new RegenspendenInfo(ereignis.RegendauerInMinuten, ereignis.WiederkehrZeitInJahren, regenspende) }.Concat(infos).ToArray();
        }

        public static Regenspende? TryGetRegenspende(this RegenspendenInfo[] infos, Regenereignis ereignis) => infos?.TryGetRegenspendenInfo(ereignis)?.Regenspende;

        /// <summary>
        /// Builds the event from the two integers so that this overload matches keys exactly as the
        /// event overload does.
        /// </summary>
        public static Regenspende? TryGetRegenspende(this RegenspendenInfo[] infos, int dauerInMinuten, int wiederkehrZeitInJahren)
        {
            var ereignis = new Regenereignis(dauerInMinuten, wiederkehrZeitInJahren);
            return infos.TryGetRegenspende(ereignis);
        }

        public static Regenereignis ToRegenereignis(this RegenspendenInfo info)
        {
            return new Regenereignis(info.RegendauerInMinuten, info.Jährlichkeit);
        }
    }
}
