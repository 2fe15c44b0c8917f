/*
 * Holds a valve-with-actuator Kv design range and checks whether a given Kv value lies inside it;
 * the lower bound is optional, the upper one required.
 */
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public class AuslegungsBereichArmaturMitAntrieb : Material.TechnicalData
        .TrinkwasserArmaturen.IAuslegungsBereichArmaturMitAntrieb
    {
	    public KvWert? KvWertMin { get; set; }

	    public KvWert KvWertMax { get; set; }

        public bool IsPassenderKvWert(KvWert kvWert)
        {
            // A null minimum means no lower bound, so with KvWertMin null and KvWertMax 4, any Kv
            // up to 4 passes.
            var geringergleich = KvWertMin == null || KvWertMin <= kvWert;
            var groesserGleich = kvWert <= KvWertMax;
            return geringergleich && groesserGleich;
        }
    }
}
