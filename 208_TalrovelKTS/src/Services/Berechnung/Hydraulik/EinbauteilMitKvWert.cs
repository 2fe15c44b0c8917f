/*
 * A part whose pressure loss comes only from its Kv value and the flow, through
 * HydraulicCalculator. It is used for the ThermoTank and the three-way valve.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;

namespace Talrovel.KTS.Services.Berechnung.Hydraulik;

internal class EinbauteilMitKvWert : Einbauteil
{
    public KvWert KvWert { get; set; }

    public override DruckVerlust BerechneDruckabfall(Volumenstrom volumenstrom)
    {
        return HydraulicCalculator.BerechneDruckverlust(KvWert, volumenstrom);
    }
}
