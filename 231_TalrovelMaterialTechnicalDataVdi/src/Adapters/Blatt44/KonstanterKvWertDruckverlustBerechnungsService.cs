/*
 * Computes the pressure loss for any design flow rate from one Kv value fixed at construction,
 * with no curve and no range limits, handing the formula to HydraulicCalculator.
 */
namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt44;

using System;
using Common.Domaintypes.Hydraulik;
using Common.Domaintypes.Thermodynamik;
using Common.Physics.Hydraulics;

public class KonstanterKvWertDruckverlustBerechnungsService : INennweitenUnabhängigerDruckverlust
{
    private readonly KvWert _kvWert;

    public KonstanterKvWertDruckverlustBerechnungsService(KvWert kvWert)
    {
        _kvWert = kvWert;
    }

    public DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, Double? regelDifferenz = default)
    {
        return HydraulicCalculator.BerechneDruckverlust(_kvWert, auslegungsVolumenstrom);
    }
}
