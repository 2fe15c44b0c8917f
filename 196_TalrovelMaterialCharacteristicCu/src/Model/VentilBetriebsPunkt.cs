/*
 * An immutable pair of a flow rate and a valve setting, both set once through the constructor and
 * exposed as get-only properties.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Material.CharacteristicCurves.Model
{
    public class VentilBetriebsPunkt
    {
        public VentilBetriebsPunkt(Volumenstrom volumenstrom, VentilEinstellung ventilEinstellung)
        {
            Volumenstrom = volumenstrom;
            VentilEinstellung = ventilEinstellung;
        }

        public Volumenstrom Volumenstrom { get; }
        public VentilEinstellung VentilEinstellung { get; }
    }
}
