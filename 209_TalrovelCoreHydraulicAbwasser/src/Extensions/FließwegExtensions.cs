/*
 * Looks up specific components along a flow path, returning null when nothing matches. The
 * searches differ in reach: the condensate drain is sought only in the first section in flow
 * direction and the vacuum pump only in the last. The condensate tank is sought in every section
 * in order, with the first hit winning, and the last downpipe is found by scanning from the end.
 * First and Last throw on a path with no sections.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Sammeltank;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Extensions
{
    public static class FließwegExtensions
    {
        public static KondensatAblauf TryGetKondensatAblauf(this IFließweg fließweg)
        {
            return fließweg.TeilstreckenInFließrichtung.First().Bauteile.OfType<KondensatAblauf>().FirstOrDefault();
        }

        public static KondensatSammeltank TryGetKondensatSammeltank(this IFließweg fließweg)
        {
            foreach (var teilstrecke in fließweg.TeilstreckenInFließrichtung)
            {
                var kondensatSammeltank = teilstrecke.Bauteile.OfType<KondensatSammeltank>().FirstOrDefault();
                if (kondensatSammeltank != null)
                {
                    return kondensatSammeltank;
                }
            }

            return null;
        }

        public static VakuumPumpe TryGetVakuumPumpe(this IFließweg fließweg)
        {
            return fließweg.TeilstreckenInFließrichtung.Last().Bauteile.OfType<VakuumPumpe>().FirstOrDefault();
        }

        public static Teilstrecke TryGetLetzteFallleitung(this IFließweg fließweg)
        {
            return fließweg.TeilstreckenInFließrichtung.Reverse().FirstOrDefault(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung);
        }
    }
}
