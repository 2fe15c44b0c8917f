/*
 * Shut-off valve that lives inside a composite part and owns no product itself: product reads and
 * writes go to ParentBauteil, and its features come from a function supplied by the owner.
 */
using System;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;


namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.HahnBlock
{
	[Serializable]
	public class HahnBlockIntegriertesAbsperrVentil : Rücklaufverschraubung
	{
		public const string SymbolId = "INTEGRIERTESABSPERRVENTIL";

		public override string[] TypNamen => new[] { DisplayName};

		/// <summary>
		/// The setter ignores the value, so the symbol id stays constant even when callers assign
		/// one.
		/// </summary>
		public override string BauteilSymbolId { get => SymbolId; set { } }

		public HahnBlockIntegriertesAbsperrVentil(AnschlussCollection anschlussCollection,
			Func<BauteilMerkmale> bauteilMerkmaleFunc)
		{
			Anschlüsse = anschlussCollection;
			// Passing a function instead of an object lets the owner replace its Merkmale without
			// updating the valve.
			SetMerkmaleFunc(bauteilMerkmaleFunc);
		}

		public override string DisplayName => Resources.BauteilTyp_Integriertes_Absperrventil;

		public override void SetProdukt(IProdukt produkt)
		{
			// Forwards the call, so any adapter handling in the parent's SetProdukt also runs.
			ParentBauteil.SetProdukt(produkt);
		}

		/// <summary>
		/// Cast of the parent's product; null when the parent has none.
		/// </summary>
		public new IRücklaufVerschraubung Produkt => (IRücklaufVerschraubung) ParentBauteil.Produkt;
	}
}
