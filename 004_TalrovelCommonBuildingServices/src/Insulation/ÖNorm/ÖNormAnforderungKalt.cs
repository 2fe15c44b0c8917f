/*
 * Cold-pipe requirement that passes its thickness function and bounds to the base, together with a
 * fixed reference thermal conductivity of 0.033 W/(m·K).
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.BuildingServices.Insulation.ÖNorm
{
	public class ÖNormAnforderungKalt : ÖNormAnforderung
	{
		public ÖNormAnforderungKalt(
			Func<Durchmesser, Durchmesser, double, Wärmeleitfähigkeit, Länge> getDicke,
			Temperatur? bisUmgebungsTemperatur,
			int? bisNennweite)
			: base(getDicke, bisUmgebungsTemperatur, bisNennweite, Wärmeleitfähigkeit.FromWattProMeterUndKelvin(0.033)) { }

		/// <summary>
		/// Returns a copy that keeps the same bounds and replaces only the thickness function.
		/// </summary>
		internal override DämmNormAnforderung WithGetDicke(Func<Durchmesser, Durchmesser, double, Wärmeleitfähigkeit, Länge> getDicke)
			=> new ÖNormAnforderungKalt(getDicke, BisUmgebungsTemperatur, (int?)BisNennweite);
	}
}
