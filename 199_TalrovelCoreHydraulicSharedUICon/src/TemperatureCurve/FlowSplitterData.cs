using System.Windows.Media;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Shared.UI.Controls.TemperatureCurve
{
    /// <summary>
    /// A flow splitter on a temperature curve: its picture, the section it sits on and the hot-water temperature at it.
    /// </summary>
    public class FlowSplitterData
    {
        public FlowSplitterData(ImageSource image, TemperatureSection temperatureSection, Temperatur temperature)
        {
            Image = image;
            TemperatureSection = temperatureSection;
            Temperature = temperature;
        }

        public ImageSource Image { get; }

        public TemperatureSection TemperatureSection { get; }

        public Temperatur Temperature { get; }
    }
}
