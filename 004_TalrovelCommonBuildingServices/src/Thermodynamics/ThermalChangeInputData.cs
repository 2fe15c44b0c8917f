/*
 * Bundles what one pipe section needs for a thermal-change calculation: length, ambient
 * temperature, pipe data and separate insulation data. The values are set once in the constructor
 * and read by ThermalChangeComputationService when it builds the loss data.
 */
using Talrovel.Common.BuildingServices.Model;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.BuildingServices.Thermodynamics
{
    public class ThermalChangeInputData
    {
        public Länge SectionLength { get; }
        public Temperatur EnironmentTemperature { get; }
        public PipeData PipeData { get; }
        /// <summary>
        /// May be null; the service then uses only the pipe's own insulation, if it has any.
        /// </summary>
        public InsulationData InsulationData { get; }

        public ThermalChangeInputData(Länge sectionLength, Temperatur enironmentTemperature, PipeData pipeData,
                                      InsulationData insulationData)
        {
            SectionLength = sectionLength;
            EnironmentTemperature = enironmentTemperature;
            PipeData = pipeData;
            InsulationData = insulationData;
        }
    }
}
