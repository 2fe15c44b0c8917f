/*
 * Computes IECC pipe insulation thickness: the table thickness comes from the base requirement's
 * thickness function. When the insulation conductivity lies outside the band between the
 * conductivity at 110 and the reference conductivity, that table value is converted to an
 * equivalent thickness by a power law on the pipe radius. An instance cannot be rebuilt with
 * another thickness function; WithGetDicke throws NotSupportedException.
 */
using System;
using System.Diagnostics;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.BuildingServices.Insulation.IECC
{
	[DebuggerDisplay("Bis-Fluidtemperatur '{BisFluidTemperaturInFahrenheit}'")]
	internal class IeccAnforderung : DämmNormAnforderung
	{
		private readonly Wärmeleitfähigkeit _referenzWärmeleitfähigkeitVon;
		public readonly Temperatur? BisFluidTemperatur;

		internal IeccAnforderung(Func<Durchmesser, Durchmesser, double, Wärmeleitfähigkeit, Länge> getDicke, Wärmeleitfähigkeit wärmeleitfähigkeitBei110, Wärmeleitfähigkeit wärmeleitfähigkeitBei250, Temperatur? vonFluidTemperatur = null)
			: base(getDicke, wärmeleitfähigkeitBei250)
		{
			_referenzWärmeleitfähigkeitVon = wärmeleitfähigkeitBei110;
			BisFluidTemperatur = vonFluidTemperatur;
		}

		public override bool OnlyValidForReferenzWärmeleitfähigkeit => false;

		public string BisFluidTemperaturInFahrenheit => BisFluidTemperatur.HasValue ? $"{BisFluidTemperatur.Value:F0} °F" : "-";

		internal override DämmNormAnforderung WithGetDicke(Func<Durchmesser, Durchmesser, double, Wärmeleitfähigkeit, Länge> getDicke) => throw new NotSupportedException();

		public override Länge GetDicke(Durchmesser außenDurchmesser, Durchmesser innenDurchmesser, double nennweiteInMillimeter, Wärmeleitfähigkeit? wärmeleitfähigkeitDämmung)
		{
			var tableInsulationThickness = base.GetDicke(außenDurchmesser, innenDurchmesser, nennweiteInMillimeter, wärmeleitfähigkeitDämmung);
			// A null conductivity makes both lifted comparisons false, so the table thickness is
			// returned unchanged. A value inside the band also keeps the table thickness.
			if (wärmeleitfähigkeitDämmung > ReferenzWärmeleitfähigkeit || wärmeleitfähigkeitDämmung < _referenzWärmeleitfähigkeitVon)
				return GetInsulationThickness(tableInsulationThickness, außenDurchmesser, wärmeleitfähigkeitDämmung.Value);

			return tableInsulationThickness;
		}

		private Länge GetInsulationThickness(Länge tableInsulationSize, Durchmesser außenDurchmesser, Wärmeleitfähigkeit wärmeleitfähigkeit)
		{
			var insulationRadius = außenDurchmesser.InInch / 2;
			// Scales by r·((1 + t/r)^(k/kRef) − 1), where r is the outer radius in inches.
			// Example: for a 2 in pipe, r = 1; with a table value of 1 in and k/kRef = 1.2, the
			// result is 2^1.2 − 1 ≈ 1.30 in.
			var result = insulationRadius * (Math.Pow(1 + tableInsulationSize.InInch / insulationRadius, wärmeleitfähigkeit.InBtuInProHFt2F / ReferenzWärmeleitfähigkeit.InBtuInProHFt2F) - 1);
			return Länge.FromInch(result);
		}
	}
}
