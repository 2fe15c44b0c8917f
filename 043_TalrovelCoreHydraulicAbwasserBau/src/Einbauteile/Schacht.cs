/*
 * Models a shaft component with two wastewater connections whose dimensional values all live in a
 * SchachtMerkmale object. The wrapper properties read and write that object, so its setters'
 * change notifications fire for edits made here. The invert height comes from a fixed entry height
 * when one is set. Otherwise it comes from a computed output height that is held only on this
 * object.
 */
using System;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Produktfolgen;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
	[Serializable]
	[BauteilRegistration]
	[ComponentKind(componentTrade.Fluid, componentKind.Schacht)]
	public class Schacht : BauteilMitZweiAnschlüssen<BauteilMerkmale>, ITeilstreckenBeendendesBauteil, IBauteilHatFunktionEinerReinigungsÖffnung, IRohrnetzBauteil, ISchacht, IBauteilHatDeckelHöhe, IHatEntwässerungsflächenbezeichnung, IEinbauteilHatBerechneteAusgangsHöhe, IMaterialListenBauteil, IEinbauteilHatEditierbareEingangsHöhe, IEinbauteilHatRohrSohlenUndDeckelHöhe
	{
		public override string[] TypNamen => new[] {Resources.BauteilTyp_Schacht};

		public new SchachtMerkmale Merkmale
		{
			get { return (SchachtMerkmale)base.Merkmale; }
			set { base.Merkmale = value; }
		}

		public bool IstOffenerSchacht => Merkmale.IstOffenerSchacht;

		public string SymbolGeschlossen => Merkmale.SymbolGeschlossen;

		public new IRohrnetzBauteil HauptBauteil => base.HauptBauteil;


		#region Ctor

		public Schacht()
		{
			// Merkmale must be assigned first, because every dimension property below forwards to
			// it and the typed getter casts it to SchachtMerkmale.
			Merkmale = new SchachtMerkmale();

			Anschlüsse = new AnschlussCollection(
				new AbwasserAnschluss {Name = "Anschluss1"},
				new AbwasserAnschluss {Name = "Anschluss2"});
			// Runs on base.Anschlüsse after the collection has been replaced, so it acts on the
			// two new connections.
			base.Anschlüsse.SetCanHaveAdapters(false);
		}

		#endregion

		/// <summary>
		/// Stored directly on the component rather than in Merkmale, unlike the other heights here.
		/// </summary>
		public Länge? BerechneteAusgangsHöhe { get; set; }

		public Länge? Deckelhöhe
		{
			get { return Merkmale.Deckelhöhe; }
			set { Merkmale.Deckelhöhe = value; }
		}

		public Länge? FestgelegteEingangsHöhe
		{
			get { return Merkmale.Eingangshöhe; }
			set { Merkmale.Eingangshöhe = value; }
		}

		public Durchmesser Durchmesser
		{
			get { return Merkmale.Durchmesser; }
			set { Merkmale.Durchmesser = value; }
		}

		public Länge Höhe
		{
			get { return Merkmale.Höhe; }
			set { Merkmale.Höhe = value; }
		}

		/// <summary>
		/// A fixed entry height wins over the computed one: entry 2.10 m and computed 2.35 m give
		/// 2.10 m, and with neither set the result is null.
		/// </summary>
		public Länge? RohrSohlenHöhe => FestgelegteEingangsHöhe ?? BerechneteAusgangsHöhe;

		public string Entwässerungsflächenbezeichnung
		{
			get { return Merkmale.Freiflächenbezeichnung; }
			set { Merkmale.Freiflächenbezeichnung = value; }
		}

		public bool IstFreiflächenBauteil => true;

		/// <summary>
		/// Explicit interface access works on the untyped base value; an object assigned here must
		/// still be a SchachtMerkmale, or the typed Merkmale getter throws InvalidCastException.
		/// </summary>
		BauteilMerkmale IRohrnetzBauteil.Merkmale
		{
			get { return base.Merkmale; }
			set { base.Merkmale = value; }
		}
	}
}
