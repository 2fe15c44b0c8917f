/*
 * Turns a hot-water tank product into a ThermoTank. Each quantity is unwrapped into plain numbers:
 * pressure stage, maximum velocities for draw-off, circulation and recharge, dimensions, volumes,
 * kv values and connections.
 */
using System.Linq;
using Talrovel.Material.ComponentData.Contracts.Components;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

namespace Talrovel.Material.ComponentData.Converters
{
    internal class ThermoTankConverter : ComponentConverter<IThermoTank>
    {
        protected override ComponentBase ConvertInternal(Common.Domaintypes.DatanormLink datanormLink, IThermoTank produkt)
        {
            // Velocities are passed in m/s, lengths in millimetres and volumes in litres; kv
            // values become an array in m³/h in their original order.
            return new ThermoTank(datanormLink, produkt.DruckStufe, produkt.MaximaleStrömungsGeschwindigkeitZapfung.InMeterProSec,
                produkt.MaximaleStrömungsGeschwindigkeitZirkulation.InMeterProSec,
                produkt.MaximaleStrömungsGeschwindigkeitNachladung.InMeterProSec,
                produkt.AnschlussDurchmesserInnen.InMilliMeter,
                produkt.TankVolumen.InLtr, produkt.TankbodenVolumen.InLtr, produkt.ZylinderHöhe.InMilliMeter,
                produkt.Durchmesser.InMilliMeter, produkt.KvWerte.Select(kv => kv.InM3ProH).ToArray(),
                produkt.BauhöheH.InMilliMeter, produkt.KippMass.InMilliMeter,
                produkt.AbstandUntersterAnschlussZuUntererSchweissnaht.InMilliMeter, produkt.GetAnschlüsse());
        }
    }
}
