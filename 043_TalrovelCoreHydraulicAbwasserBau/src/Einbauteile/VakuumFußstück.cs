/*
 * Models a wastewater fitting with two connections, registered through its attributes and
 * described by a fixed type name and a fixed single-resistance symbol. The constructor sets up its
 * features and connections. The explicit interface property shares the class's feature storage.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Produktfolgen;
using Talrovel.Material.TechnicalData;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
	/// <summary>
	/// Vakuum Fußstück
	/// </summary>
	[Serializable]
	[BauteilRegistration]
	[ComponentKind(componentTrade.Fluid, componentKind.VakuumFußstück)]
	public class VakuumFußstück
		: BauteilMitZweiAnschlüssen<BauteilMerkmale>, ITeilstreckenStartendesBauteil, IFormstückMitEinzelwiderstandsKurzzeichen, IFormstückBauteil, IEinbauteilErsetztWinkel
	{
		/// <summary>
		/// Riser foot piece that starts a pipe section and replaces an elbow.
		/// </summary>
		public override string[] TypNamen => new[] {Resources.BauteilTyp_Fußstück};


		/// <summary>
		/// Always returns the foot-piece symbol, whatever the instance's state.
		/// </summary>
		public EinzelwiderstandsKurzzeichen EinzelwiderstandsKurzzeichen => EinzelwiderstandsKurzzeichen.Fußstück;


		#region Ctor

		/// <summary>
		/// The features are created before the connections, so neither is null once construction
		/// ends.
		/// </summary>
		public VakuumFußstück()
		{
			Merkmale = new BauteilMerkmale();

			// Both connections carry the wastewater medium and differ only by their names "1" and
			// "2".
			Anschlüsse = new AnschlussCollection(
				new AbwasserAnschluss
				{
					Name = "1", Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium.Abwasser
				},
				new AbwasserAnschluss
				{
					Name = "2", Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium.Abwasser
				});
			// Unlike the manhole, adapters are allowed on both connections.
			Anschlüsse.SetCanHaveAdapters(true);
		}

		#endregion

		/// <summary>
		/// Explicit interface implementation hands out the untyped base features.
		/// </summary>
		BauteilMerkmale IRohrnetzBauteil.Merkmale
		{
			// Reads the base storage, so the interface and the class see the same features object.
			get { return base.Merkmale; }
			// A value set here replaces the features seen through the class as well.
			set { base.Merkmale = value; }
		}
	}
}
