/*
 * Computes a pressure loss from a measured curve of flow rate against pressure loss. Inside the
 * curve's range the curve's generating function gives the loss directly. Above the curve's top
 * flow rate, a Kv value is derived from the last point of the curve, and the loss is extrapolated
 * from that Kv value. The curve is fixed at construction.
 */
namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt44;

using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using Common.Domaintypes.Hydraulik;
using Common.Domaintypes.Thermodynamik;
using Common.Physics.Hydraulics;
using Common.Physics.Kennlinien;

public class KennlinienDruckverlustBerechnungsService : INennweitenUnabhängigerKennlinienDruckverlust
{
    private readonly DatenReihe<Volumenstrom, DruckVerlust> _kennlinie;

    public KennlinienDruckverlustBerechnungsService(DatenReihe<Volumenstrom, DruckVerlust> kennlinie)
    {
        _kennlinie = kennlinie;
    }

    public DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
    {
        // Only flows above XMax are extrapolated; flows below XMin go to the generating function
        // as they are.
        if (auslegungsVolumenstrom > _kennlinie.XMax)
        {
            var kvWert = HydraulicCalculator.BerechneKvWert(_kennlinie.ErzeugendeFunktion(_kennlinie.XMax), _kennlinie.XMax);
            return HydraulicCalculator.BerechneDruckverlust(kvWert,
                auslegungsVolumenstrom);
        }

        return _kennlinie.ErzeugendeFunktion(auslegungsVolumenstrom);
    }

    public void GetKennlinienBetriebsGrenzen(out Volumenstrom minimum, out Volumenstrom maximum)
    {
        minimum = _kennlinie.XMin;
        maximum = _kennlinie.XMax;
    }

    public DatenReihe<Volumenstrom, DruckVerlust> Kennlinie => _kennlinie;
}
