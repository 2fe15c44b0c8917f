using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Shared.UI.Controls.TemperatureCurve
{
    /// <summary>
    /// One section of a temperature curve: the temperatures along it, from its start to its end, over its length.
    /// </summary>
    public class TemperatureSection
    {
        public TemperatureSection(Temperatur[] temperatures, bool isInlinerSection, Länge length)
        {
            Temperatures = temperatures;
            IsInlinerSection = isInlinerSection;
            Length = length;
        }

        public Temperatur[] Temperatures { get; }

        public bool IsInlinerSection { get; }

        public Länge Length { get; }
    }
}
