/*
 * One switch per miscellaneous rule. No constructor sets them, so each starts false and its rule
 * stays disabled until it is turned on.
 */
namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.SonstigeOptimierung
{
    public class SonstigeOptimierungsOptionen : ZeichnungsOptimierungsRegelOptionen
    {
        public bool IsAlleGruppenAuflösenRegelEnabled { get; set; }

        public bool IsAllesAufZKoordinateNullRegelEnabled { get; set; }

        public bool IsAlleSchraffurenLöschenRegelEnabled { get; set; }

        public bool IsSchraffurenInDenHintergrundRegelEnabled { get; set; }
    }
}
