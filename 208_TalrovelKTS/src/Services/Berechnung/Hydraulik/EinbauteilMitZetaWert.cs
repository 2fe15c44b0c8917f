/*
 * Computes a part's pressure loss from its zeta value and the flow velocity in the inner
 * cross-section of the section's pipe.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Extensions;

namespace Talrovel.KTS.Services.Berechnung.Hydraulik;

internal class EinbauteilMitZetaWert : Einbauteil
{
    public ZetaWert ZetaWert { get; set; }

    public override DruckVerlust BerechneDruckabfall(Volumenstrom volumenstrom)
    {
        // Density is always taken at 10 °C, whatever the water's actual temperature. Teilstrecke
        // and its Rohr must be set, or the next line throws.
        Dichte dichte = Wasser.Fluid.GetDichte(Temperatur.FromGradC(10.0));
        StrömungsGeschwindigkeit stroemungsGeschwindigkeit = volumenstrom.GetStrömungsGeschwindigkeit(Teilstrecke.Rohr.Innendurchmesser.Querschnitt);
        return HydraulicCalculator.BerechneDruckverlust(ZetaWert, stroemungsGeschwindigkeit, dichte);
    }
}
