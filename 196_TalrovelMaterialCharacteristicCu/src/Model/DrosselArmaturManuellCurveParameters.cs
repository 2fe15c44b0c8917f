namespace Talrovel.Material.CharacteristicCurves.Model
{
	using System;

	using Talrovel.Material.TechnicalData;

	/// <summary>
	/// Extension of <see cref="CurveParameters" /> with additional parameters that are used in this application.
	/// </summary>
	public class DrosselArmaturManuellCurveParameters : CurveParameters
	{
		/// <inheritDoc />
		public DrosselArmaturManuellCurveParameters(IProdukt produkt, Enum? mainCurveType = null, Enum? subCurveType = null, bool? lowFlowRate = true, VentilBetriebsPunkt? istVentilBetriebsPunkt = null, VentilBetriebsPunkt? sollVentilBetriebsPunkt = null)
			: base(produkt, mainCurveType, subCurveType)
		{
			this.LowFlowRate = lowFlowRate;
			this.VentilOperationPoint = istVentilBetriebsPunkt;
			this.SollVentilBetriebsPunkt = sollVentilBetriebsPunkt;
		}
	}
}
