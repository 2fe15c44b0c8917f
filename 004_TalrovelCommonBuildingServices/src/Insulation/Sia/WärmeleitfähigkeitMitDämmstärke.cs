/*
 * Holds one table row pairing a conductivity with an insulation thickness, converted at
 * construction from raw doubles in W/(m·K) and millimetres. For example, (0.035, 58) becomes 0.035
 * W/(m·K) and 58 mm.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.BuildingServices.Insulation.Sia
{
	internal class WärmeleitfähigkeitMitDämmstärke
	{
		public WärmeleitfähigkeitMitDämmstärke(double wärmeleitfähigkeit, double dämmstärkeInMm)
		{
			Wärmeleitfähigkeit = Wärmeleitfähigkeit.FromWattProMeterUndKelvin(wärmeleitfähigkeit);
			Dämmstärke = Länge.FromMilliMeter(dämmstärkeInMm);
		}

		public Wärmeleitfähigkeit Wärmeleitfähigkeit { get; }
		public Länge Dämmstärke { get; }
	}
}
