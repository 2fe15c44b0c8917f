/*
 * A straight pipe length whose loss is its length times the pipe's R value. The R value comes from
 * the inner diameter, the flow velocity and the roughness in mm.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Extensions;

namespace Talrovel.KTS.Services.Berechnung.Hydraulik;

internal class Rohr : Einbauteil
{
    public Länge Länge { get; set; }

    public override DruckVerlust BerechneDruckabfall(Volumenstrom volumenstrom)
    {
        StrömungsGeschwindigkeit stroemungsGeschwindigkeit = volumenstrom.GetStrömungsGeschwindigkeit(Teilstrecke.Rohr.Innendurchmesser.Querschnitt);
        RWert rohrRWert = Wasser.Fluid.GetRwertRohr(Teilstrecke.Rohr.Innendurchmesser, stroemungsGeschwindigkeit, Teilstrecke.Rohr.Rohrrauhigkeit.InMilliMeter);
        // For example, 10 m at 1.5 hPa/m gives a loss of 15 hPa.
        return DruckVerlust.FromHPa(Länge.InMeter * rohrRWert.InHPaProM);
    }
}
