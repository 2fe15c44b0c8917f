using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;

namespace Talrovel.Common.BuildingServices.Insulation.Sia
{
	/// <summary>
	/// Basisklasse für die Anforderungen laut SIA
	/// Die SiaAnforderung hat keinen Temperaturbereich, da es laut Norm egal ist
	/// Wärme/kalt zu sein (Kapitel 15.5.11)
	/// </summary>
	abstract class SiaAnforderung : DämmNormAnforderung
	{
		/// <summary>
		/// Außendurchmesser(!), bis zu welchem die Anforderung gilt
		/// </summary>
		public Durchmesser? BisAußendurchmesser { get; }

		/// <summary>
		/// A null bisAußendurchmesser means the requirement applies without an upper outer-diameter
		/// limit. Unlike the ÖNORM rows, it carries no ambient-temperature or nominal-size bound.
		/// </summary>
		internal SiaAnforderung(
			Func<Durchmesser, Durchmesser, double, Wärmeleitfähigkeit, Länge> getDickeFunc,
			Wärmeleitfähigkeit referenzWärmeleitfähigkeit,
			Durchmesser? bisAußendurchmesser)
			: base(getDickeFunc, referenzWärmeleitfähigkeit)
		{
			BisAußendurchmesser = bisAußendurchmesser;
		}
	}
}
