/*
 * Registered vacuum tank that starts a section and has a fixed product. It has two wastewater
 * connections: an outlet valve named 1 and a flanged suction socket named 2. Its content volume
 * and connection geometry both come from the product, with a default volume of 38 L when no
 * product is set.
 */
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.DruckhalteEinrichtungen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Produktfolgen;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Anschlüsse;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
	/// <summary>
	/// Vakuum Tank
	/// </summary>
	[Serializable]
	[BauteilRegistration]
	[ComponentKind(componentTrade.Fluid, componentKind.VakuumTank)]
	public class VakuumTank
		: BauteilMitZweiAnschlüssen, IBauteilMitFixemProdukt, IEinbauteilMitInhalt, ITeilstreckenStartendesBauteil
	{
		public override string[] TypNamen => new[] {Resources.BauteilTyp_Vakuumtank_MAG};

		/// <summary>
		/// Virtual so derived tanks can supply their own volume; the 38 L applies only while
		/// Produkt is null.
		/// </summary>
		public virtual Volumen Inhalt => Produkt?.NennInhalt ??  Volumen.FromLtr(38);

		#region overrides

		public override void SetProdukt(IProdukt produkt)
		{
			base.SetProdukt(produkt);
			// Maps product connections by position; ElementAtOrDefault(1) yields the default when
			// the product lists fewer than two, and a null product or list gives null for both.
			Anschluss1.GeometrieDaten = Produkt?.Anschlüsse?.FirstOrDefault();
			Anschluss2.GeometrieDaten = Produkt?.Anschlüsse?.ElementAtOrDefault(1);
		}

		#endregion
		#region Ctor

		public VakuumTank()
		{
			Merkmale = new BauteilMerkmale();

			Anschlüsse = new AnschlussCollection(
				new AbwasserAnschluss(Anschlusstyp.Auslassventil)
				{
					Name = "1" ,Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium.Abwasser
				},
				new AbwasserAnschluss(Anschlusstyp.FlanschAnsaugstutzen)
				{
					Name = "2" ,Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium.Abwasser
				});
			Anschlüsse.SetCanHaveAdapters(true);
		}
		#endregion

		#region Properties

		/// <summary>
		/// Hides the base property with a cast, so a product that is not an IVakuumtank makes this
		/// getter throw.
		/// </summary>
		public new IVakuumtank Produkt => (IVakuumtank) base.Produkt;

		#endregion
		
	}
}
