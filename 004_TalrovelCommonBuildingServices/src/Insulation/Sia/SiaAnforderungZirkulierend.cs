/*
 * Builds an SIA requirement for circulating lines whose thickness is looked up in a
 * conductivity-to-thickness table and linearly interpolated. The pipe diameters and nominal width
 * passed to the thickness function are ignored. The base conductivity is fixed at 0.035 W/(m·K),
 * and the table is also exposed as a property.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.BuildingServices.Insulation.Sia
{
	internal class SiaAnforderungZirkulierend : SiaAnforderung
	{
		internal SiaAnforderungZirkulierend(Durchmesser? bisAußendurchmesser, WärmeleitfähigkeitMitDämmstärke[] wärmeleitfähigkeitDämmstärkeMapping)
			: base((außenDurchmesser, durchmesser, i, wärmeleitfähigkeit) => GetInterpolierteDicke(wärmeleitfähigkeit, wärmeleitfähigkeitDämmstärkeMapping), Wärmeleitfähigkeit.FromWattProMeterUndKelvin(0.035), bisAußendurchmesser) =>
			WärmeleitfähigkeitDämmstärkeMapping = wärmeleitfähigkeitDämmstärkeMapping;

		internal WärmeleitfähigkeitMitDämmstärke[] WärmeleitfähigkeitDämmstärkeMapping { get; }
		private static Länge GetInterpolierteDicke(Wärmeleitfähigkeit wärmeleitfähigkeit, WärmeleitfähigkeitMitDämmstärke[] wärmeleitfähigkeitDämmstärkeMapping)
		{
			// The table must be sorted by ascending conductivity. Values below the first row or
			// above the last row throw ArgumentOutOfRangeException, and an empty table makes First
			// throw InvalidOperationException.
			if (wärmeleitfähigkeit.InWattProMeterKelvin < wärmeleitfähigkeitDämmstärkeMapping.First().Wärmeleitfähigkeit.InWattProMeterKelvin
			    || wärmeleitfähigkeit.InWattProMeterKelvin > wärmeleitfähigkeitDämmstärkeMapping.Last().Wärmeleitfähigkeit.InWattProMeterKelvin)
				throw new ArgumentOutOfRangeException(
					$"Wärmeleitfähigkeit {wärmeleitfähigkeit.InSiBasisEinheiten:F3} außerhalb des erlaubten Bereichs ({wärmeleitfähigkeitDämmstärkeMapping.First().Wärmeleitfähigkeit.InSiBasisEinheiten:F3} - {wärmeleitfähigkeitDämmstärkeMapping.Last().Wärmeleitfähigkeit.InSiBasisEinheiten:F3})");

			// hi is the first row at or above k and lo is the last row at or below it; an exact
			// match gives hi == lo, which returns that row's thickness. Example: in the 28 mm
			// table, k = 0.0325 gives 49 + (68 − 49) · 0.5 = 58.5 mm.
			var hi = wärmeleitfähigkeitDämmstärkeMapping.First(m => m.Wärmeleitfähigkeit >= wärmeleitfähigkeit);
			var lo = wärmeleitfähigkeitDämmstärkeMapping.Reverse().First(m => m.Wärmeleitfähigkeit <= wärmeleitfähigkeit);
			return lo.Dämmstärke + (hi.Wärmeleitfähigkeit == lo.Wärmeleitfähigkeit ? Länge.Zero : (hi.Dämmstärke - lo.Dämmstärke) * ((wärmeleitfähigkeit - lo.Wärmeleitfähigkeit) / (hi.Wärmeleitfähigkeit - lo.Wärmeleitfähigkeit)));
		}

		public override bool OnlyValidForReferenzWärmeleitfähigkeit => false;

		/// <summary>
		/// The thickness comes from the conductivity table, so this requirement cannot be rebuilt with another thickness function.
		/// </summary>
		internal override DämmNormAnforderung WithGetDicke(Func<Durchmesser, Durchmesser, double, Wärmeleitfähigkeit, Länge> getDicke) => throw new NotSupportedException();
	}
}
