/*
 * Extension methods that read facts off drainage flow paths by looking at their sections: vent
 * start sections at path heads, the backflow level from the last connection channel, the drainage
 * object of the first section and the first retention space downstream. All but the vent query
 * walk the sections in flow order; the vent query uses the first entry of Teilstrecken as stored.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Extensions;

namespace Talrovel.Core.Hydraulic.Abwasser.Extensions
{
    public static class AbwasserFließwegExtensions
    {
        /// <summary>
        /// First() throws for a path with no sections. Distinct keeps a head section shared by
        /// several paths only once.
        /// </summary>
        public static IEnumerable<AbwasserTeilstrecke> ErmittleLüftungsStartTeilstrecken(this IEnumerable<IAbwasserFließweg> abwasserFließwege) => (from fw in abwasserFließwege let ts = fw.Teilstrecken.First() select new { ersteTeilstrecke = ts }).Where(a => a.ersteTeilstrecke.Medium == Medium.Luft && a.ersteTeilstrecke.Bauteile.OfType<LüftungsStartBauteil>().Any()).Select(a => a.ersteTeilstrecke).Distinct();


        public static double? TryGetAbsoluteRückstauEbenenHöhe(this IAbwasserFließweg abwasserFließweg,
            Länge defaultRückstauEbenenHöhe)
        {
            // The result is null when the last section in flow order has no AnbindungsKanal; with
            // several channels, the last one is used.
            return abwasserFließweg.TeilstreckenInFließrichtung().Last().Bauteile.OfType<AnbindungsKanal>().LastOrDefault()?.GetAbsoluteHöheRückstauEbene(defaultRückstauEbenenHöhe);
        }

        public static IEntwässerungsObjekt TryGetEntwässerungsObjekt(this IAbwasserFließweg fließweg)
        {
            // SingleOrDefault throws if the first section holds more than one drainage object.
            return fließweg.TeilstreckenInFließrichtung().First().Einbauteile.OfType<IEntwässerungsObjekt>().SingleOrDefault();
        }

        public static Regenrückhalteraum? TryGetRegenrückhalteraum(this IAbwasserFließweg fließweg)
        {
            // The result is null if no section on the path has a retention space.
            return fließweg.TeilstreckenInFließrichtung().SelectMany(ts => ts.Bauteile.OfType<Regenrückhalteraum>()).FirstOrDefault();
        }

    }
}
