/*
 * Registered vacuum valve that ends a section, with two wastewater connections named 1 and 2 of
 * the default connection type. Choosing a product copies the product's two connection geometries
 * onto these connections. The untyped interface Merkmale maps straight to the base value.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Produktfolgen;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
	/// <summary>
	/// Vakuum Ventil
	/// </summary>
	[Serializable]
	[BauteilRegistration]
	[ProduktErmittlungsVerhalten(ErlaubeNennweitenVergrößerung = false, ErlaubeNennweitenVerkleinerung = false)]
	[ComponentKind(componentTrade.Fluid, componentKind.VakuumVentil)]
	public class VakuumVentil: BauteilMitZweiAnschlüssen<BauteilMerkmale>, ITeilstreckenBeendendesBauteil, IAbwasserBauteilMitNennweitenAbhängigerDimensionierung
	{
		public override string[] TypNamen => new[] {Resources.BauteilTyp_Vakuumventil};

		#region Ctor

		public VakuumVentil()
		{
			Merkmale = new BauteilMerkmale();

			// Unlike the pump and the tank, this constructor leaves the adapter setting of its
			// connections untouched.
			Anschlüsse = new AnschlussCollection(
				new AbwasserAnschluss
				{
					Name = "1", Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium.Abwasser
				},
				new AbwasserAnschluss
				{
					Name = "2", Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium.Abwasser
				});
		}
		#endregion


		#region IBauteilMitProdukt

		/// <summary>
		/// The cast throws when the product is not an IArmaturMitNennweitenAbhängigenDruckverlust;
		/// SetProdukt reads the new product through this getter after the base call.
		/// </summary>
		public new IArmaturMitNennweitenAbhängigenDruckverlust Produkt => (IArmaturMitNennweitenAbhängigenDruckverlust) base.Produkt;

		#endregion

		#region overrides

		public override void SetProdukt(IProdukt produkt)
		{
			// Must run before the lines below, which read the newly set product through Produkt.
			base.SetProdukt(produkt);
			// A product without IBauteilMitZweiAnschlüssen, or no product, leaves both connections
			// with null geometry.
			Anschluss1.GeometrieDaten = (Produkt as IBauteilMitZweiAnschlüssen)?.Anschluss1;
			Anschluss2.GeometrieDaten = (Produkt as IBauteilMitZweiAnschlüssen)?.Anschluss2;
		}

		#endregion

		/// <summary>
		/// Explicit implementation that reaches base.Merkmale directly, without a cast.
		/// </summary>
		BauteilMerkmale IRohrnetzBauteil.Merkmale
		{
			get { return base.Merkmale; }
			set { base.Merkmale = value; }
		}
	}
}
