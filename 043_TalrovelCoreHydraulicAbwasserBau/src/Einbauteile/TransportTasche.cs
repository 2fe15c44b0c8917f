/*
 * Registered two-connection fitting that ends a section and supplies an inherent rise and a
 * resistance code for the calculation.
 */
using System;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Produktfolgen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Material.TechnicalData;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
	/// <summary>
	/// Transporttasche
	/// </summary>
	[Serializable]
	[BauteilRegistration]
	[ComponentKind(componentTrade.Fluid, componentKind.TransportTasche)]
	public class TransportTasche : BauteilMitZweiAnschlüssen, ITeilstreckenBeendendesBauteil, IBauteilMitInhärenterSteigung, IFormstückMitEinzelwiderstandsKurzzeichen, IFormstückBauteil
	{
		public override string[] TypNamen => new[] {Resources.BauteilTyp_Transporttasche};

		/// <summary>
		/// The cast throws if the assigned product is not an ITransportTasche; a null product stays
		/// null.
		/// </summary>
		public ITransportTasche Produkt => (ITransportTasche) base.Produkt;

		#region IBauteilMitInhärenterSteigung

		/// <summary>
		/// Uses the product's height as the rise; with no product set it falls back to 13 cm.
		/// </summary>
		public Länge InhärenteSteigung => Produkt?.Höhe ?? Länge.FromCm(13);

		#endregion

		#region IFormstückMitEinzelwiderstandsKurzzeichen

		public EinzelwiderstandsKurzzeichen EinzelwiderstandsKurzzeichen => EinzelwiderstandsKurzzeichen.Transporttasche;

		#endregion
	}
}
