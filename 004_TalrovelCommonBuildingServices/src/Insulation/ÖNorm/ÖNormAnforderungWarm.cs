/*
 * Builds warm-medium requirement rows whose nominal-size bound stays a double, so WithGetDicke
 * passes BisNennweite back without the int cast the cold row needs.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;

namespace Talrovel.Common.BuildingServices.Insulation.ÖNorm
{
    /// <summary>
    /// Warm-medium requirement row. It always uses a reference thermal conductivity of 0.047
    /// W/(m·K).
    /// </summary>
    public class ÖNormAnforderungWarm : ÖNormAnforderung
	{
		public ÖNormAnforderungWarm(
			Func<Durchmesser, Durchmesser, double, Wärmeleitfähigkeit, Länge> getDickeFunc,
			Temperatur? bisUmgebungsTemperatur,
			double? bisNennweite)
			: base(getDickeFunc, bisUmgebungsTemperatur, bisNennweite, Wärmeleitfähigkeit.FromWattProMeterUndKelvin(0.047)) { }

		/// <summary>
		/// Returns a new row with only the thickness function replaced; both bounds carry over and
		/// the constructor sets the conductivity to 0.047 again.
		/// </summary>
		internal override DämmNormAnforderung WithGetDicke(Func<Durchmesser, Durchmesser, double, Wärmeleitfähigkeit, Länge> getDickeFunc)
			=> new ÖNormAnforderungWarm(getDickeFunc, BisUmgebungsTemperatur, BisNennweite);
	}
}
