using System.Globalization;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Extensions
{
    /// <summary>
    /// The short text of a section's insulation in the parts list, where no insulation product names it.
    /// </summary>
    public static class DämmungStücklistenExtensions
    {
        public static string GetStücklistenKurzBezeichnung(this Dämmung dämmung, double rohrAussendurchmesserInMilliMeter)
        {
            var text = string.Format(CultureInfo.CurrentCulture, "Rohrdämmung für Rohr-Ø {0:0.#} mm", rohrAussendurchmesserInMilliMeter);
            if (dämmung.DämmschichtDicke != null)
                text += string.Format(CultureInfo.CurrentCulture, ", Dämmschichtdicke {0:0.#} mm", dämmung.DämmschichtDicke.Value.InMilliMeter);
            if (dämmung.Wärmeleitfähigkeit != null)
                text += string.Format(CultureInfo.CurrentCulture, ", λ = {0:0.000} W/(m·K)", dämmung.Wärmeleitfähigkeit.Value.InWattProMeterKelvin);
            return text;
        }
    }
}
