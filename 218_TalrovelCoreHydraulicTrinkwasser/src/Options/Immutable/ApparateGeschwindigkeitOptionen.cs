/*
 * Pairs an appliance type with its maximum flow velocity. ApparateDimensionierungsOptionen does
 * not merge this default table, so its velocity lookups only see what the caller passed.
 */
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;

public class ApparateGeschwindigkeitOptionen
{
    public ApparateGeschwindigkeitOptionen(ApparateTyp apparateTyp, StrömungsGeschwindigkeit maximaleGeschwindigkeit)
    {
        
        ApparateTyp = apparateTyp;
        MaximaleGeschwindigkeit = maximaleGeschwindigkeit;
    }

    public ApparateTyp ApparateTyp { get; }
    public StrömungsGeschwindigkeit MaximaleGeschwindigkeit { get; }



    public static readonly ApparateGeschwindigkeitOptionen[] DefaultApparateTypMaxGeschwindigkeiten =
    {
        new (ApparateTyp.Rohrtrenner, StrömungsGeschwindigkeit.FromMeterProSec(2.5))
    };
}
