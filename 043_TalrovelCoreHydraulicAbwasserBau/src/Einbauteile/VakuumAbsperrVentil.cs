/*
 * Registered shut-off valve with two connections whose geometry is copied from the chosen product.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
	/// <summary>
	/// Vakuum Absperrventil
	/// </summary>
	[Serializable]
	[BauteilRegistration]
	[ProduktErmittlungsVerhalten(ErlaubeNennweitenVergrößerung = false, ErlaubeNennweitenVerkleinerung = false)]
	[ComponentKind(componentTrade.Fluid, componentKind.VakuumAbsperrVentil)]
	public class VakuumAbsperrVentil : BauteilMitZweiAnschlüssen, IAbwasserBauteilMitNennweitenAbhängigerDimensionierung
	{
		public override string[] TypNamen => new[] {Resources.BauteilTyp_Absperrventil};

		public IArmaturMitNennweitenAbhängigenDruckverlust Produkt => (IArmaturMitNennweitenAbhängigenDruckverlust) base.Produkt;


		public override void SetProdukt(IProdukt produkt)
		{
			// The base call must come first, because Produkt reads base.Produkt and would
			// otherwise still return the previous product.
			base.SetProdukt(produkt);
			// If the product is null or does not implement IBauteilMitZweiAnschlüssen, both
			// connections get null geometry, which clears any earlier values.
			Anschluss1.GeometrieDaten = (Produkt as IBauteilMitZweiAnschlüssen)?.Anschluss1;
			Anschluss2.GeometrieDaten = (Produkt as IBauteilMitZweiAnschlüssen)?.Anschluss2;
		}
	}
}
