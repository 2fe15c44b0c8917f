/*
 * Provides an abstract neutral component that narrows the inherited product to
 * IBrandschutzManschette and takes its type name from the resources. The explicit
 * IRohrnetzBauteil.Merkmale implementation reads and writes the base Merkmale property, so both
 * views share one value.
 */
using System;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.ProductSeries;
using Talrovel.Material.TechnicalData.Dämmstoffe;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
	[Serializable]
	public abstract class BrandSchutzManschette : NeutralesBauteil, IBauteilMitZuDimensionierendemProdukt, IRohrnetzBauteil, IRohrUmfassendesBauteil
	{
		#region VariantenUndKonstruktoren

		/// <summary>
		/// Std Konstruktor
		/// </summary>
		protected BrandSchutzManschette()
			: base()
		{
		}

		#endregion
		public override string[] TypNamen => new string[] { Resources.BauteilTyp_Brandschutzmanschette };

		/// <summary>
		/// The direct cast throws InvalidCastException when a product of another type is set; a
		/// null product yields null.
		/// </summary>
		public new IBrandschutzManschette Produkt => (IBrandschutzManschette)base.Produkt;

		#region IRohrnetzBauteil Members

		BauteilMerkmale IRohrnetzBauteil.Merkmale
		{
			get => base.Merkmale;
			set => base.Merkmale = value;
		}

		#endregion
	}
}
