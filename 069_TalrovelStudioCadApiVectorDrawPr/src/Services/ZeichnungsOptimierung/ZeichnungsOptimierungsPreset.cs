/*
 * Holds optimization option objects as a plain list. CreateDefault returns six default-constructed
 * entries, one each for DateiOptimierungsRegelOptionen,
 * ZeichnungsEinstellungenOptimierungsOptionen, AnsichtOptimierungsOptionen,
 * SonstigeOptimierungsOptionen, FarbeLayerOptimierungsOptionen and
 * TexteLinienOptimierungsOptionen. The service gives the whole preset to every rule's LoadOptions
 * and then orders execution by Priority, so the order of this list does not decide when a rule
 * runs.
 */
using System.Collections.Generic;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.AnsichtOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.DateiOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.SonstigeOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.TexteLinienOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.ZeichnungsEinstellungenOptimierung;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung
{
    public class ZeichnungsOptimierungsPreset : List<ZeichnungsOptimierungsRegelOptionen>
    {
        public static ZeichnungsOptimierungsPreset CreateDefault()
        {
            return new ZeichnungsOptimierungsPreset
            { 
                new DateiOptimierungsRegelOptionen(),
                new ZeichnungsEinstellungenOptimierungsOptionen(),
                new AnsichtOptimierungsOptionen(),
                new SonstigeOptimierungsOptionen(),
                new FarbeLayerOptimierungsOptionen(),
                new TexteLinienOptimierungsOptionen()
            };
        }
    }
}
