/*
 * Describes a pipe by its inner diameter, wall thickness and wall conductivity, with optional
 * insulation of its own. The outer diameter is computed each time it is read. The thermal-change
 * service builds the pipe-wall layer from these values and, when HasInsulation is set, an
 * insulation layer too.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.BuildingServices.Model
{
    /// <summary>
    /// Holds the data of a pipe.
    /// </summary>
    public class PipeData
    {
        public Durchmesser InnerDiameter { get; }
        /// <summary>
        /// Adds the wall on both sides. Example: an inner diameter of 20 mm and a wall of 2 mm give
        /// 20 + 2·2 = 24 mm.
        /// </summary>
        public Durchmesser OuterDiameter => Durchmesser.FromMeter(InnerDiameter.InMeter + PipeThickness.InMeter * 2);
        public Länge PipeThickness { get; }
        public Wärmeleitfähigkeit MeanThermalConductivityOfPipe { get; }

        /// <summary>
        /// When this is true, the thermal-change service reads both insulation values with .Value,
        /// so both must be non-null or it throws.
        /// </summary>
        public bool HasInsulation { get; }
        public Wärmeleitfähigkeit? MeanThermalConductivityOfInsulation { get; }
        public Länge? InsulationThickness { get; }

        public PipeData(Durchmesser innerDiameter, Wärmeleitfähigkeit meanThermalConductivityOfPipe,
                        Länge pipeThickness, bool hasInsulation = false,
                        Wärmeleitfähigkeit? meanThermalConductivityOfInsulation = null,
                        Länge? insulationThickness = null)
        {
            InnerDiameter = innerDiameter;
            HasInsulation = hasInsulation;
            MeanThermalConductivityOfInsulation = meanThermalConductivityOfInsulation;
            MeanThermalConductivityOfPipe = meanThermalConductivityOfPipe;
            InsulationThickness = insulationThickness;
            PipeThickness = pipeThickness;
        }
    }
}
