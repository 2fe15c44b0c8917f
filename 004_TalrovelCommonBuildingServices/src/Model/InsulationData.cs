/*
 * An immutable pair of optional insulation thickness and thermal conductivity. The thermal-change
 * service uses it as the insulation layer when the pipe itself has none.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.BuildingServices.Model
{
    public class InsulationData
    {
        public Länge? InsulationThickness { get; }
        public Wärmeleitfähigkeit? ThermalConductivity { get; }

        /// <summary>
        /// Either value may be null. The service adds no layer when the thickness is null or not
        /// positive, and needs a conductivity whenever the thickness is positive.
        /// </summary>
        public InsulationData(Länge? insulationThickness, Wärmeleitfähigkeit? thermalConductivity)
        {
            InsulationThickness = insulationThickness;
            ThermalConductivity = thermalConductivity;
        }
    }
}
