/*
 * Builds a non-circulating SIA requirement from a thickness function, a fixed 0.04 W/(m·K)
 * conductivity and an optional upper outer diameter. WithGetDicke rebuilds it with a new function
 * but keeps the same diameter bound.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.BuildingServices.Insulation.Sia
{
	internal class SiaAnforderungNichtZirkulierend : SiaAnforderung
	{
		internal SiaAnforderungNichtZirkulierend(Func<Durchmesser, Durchmesser, double, Wärmeleitfähigkeit, Länge> getDickeFunc, Durchmesser? bisAußendurchmesser) 
			: base(getDickeFunc, Wärmeleitfähigkeit.FromWattProMeterUndKelvin(0.04), bisAußendurchmesser)
		{
		}

		internal override DämmNormAnforderung WithGetDicke(Func<Durchmesser, Durchmesser, double, Wärmeleitfähigkeit, Länge> getDicke)
			=> new SiaAnforderungNichtZirkulierend(getDicke, BisAußendurchmesser);
	}
}
