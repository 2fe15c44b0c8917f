/*
 * Defines the drinking-water layer of a flow-path row model on top of the fluid flow-path base,
 * adding pressure, volume and height figures. Most figures are virtual and return null unless a
 * subclass overrides them. Every subclass must supply the pressure-stage id, the two texts on
 * further flow paths to the same consumer, two pressure-loss sums and the available loss per
 * metre. Two values are derived here from other members: the R value and the share of
 * single-resistance loss in the combined loss.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.FließwegTabelle;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle
{
	public abstract class TrinkwasserTeilstreckenFolgeViewModel : FluidTeilstreckenFolgeViewModel
	{
		/// <summary>
		/// Converts the subclass's available loss per metre into hPa and wraps that number as an R
		/// value, so it is recomputed on each read.
		/// </summary>
		public RWert RWert => RWert.FromHPaProM(VerfügbarerDruckVerlustProMeter.InHPa);

		public Verhältnis? ProzentualerAnteilFürEinzelwiderstände
		{
			get
			{
				// Gives no share unless both sums are known; for example, 30 over 120 builds the
				// ratio from 0.25.
				if (SummeDruckverlustAusEinzelwiderständenMitZetawert is null ||
					SummeDruckverlustAusRohrreibungUndEinzelwiderständen is null)
				{
					return null;
				}

				return new Verhältnis(SummeDruckverlustAusEinzelwiderständenMitZetawert.Value /
				SummeDruckverlustAusRohrreibungUndEinzelwiderständen.Value);
			}
		}

		public virtual Länge? GeodätischeHöhe => null;

		public virtual Druck? MindestdruckNachDemHauswasserzähler => null;

		public virtual Druck? MindestfließdruckEntnahmearmatur => null;

		public virtual TimeSpan? Ausstoßzeit => null;

		public abstract string DruckstufenId { get; }

		public abstract DruckVerlust? SummeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf { get; }

		public abstract DruckVerlust? SummeDruckverlustAusStrömungsteilern { get; }

		public virtual DruckVerlust? SummeDerDruckverlusteInReguliereinrichtungen => null;

		public virtual Druck? Fließdruck => null;

		public virtual DruckVerlust? DruckdifferenzDerZirkulationspumpen => null;

		public virtual DruckVerlust? DruckverlustAusGeodätischemHöhenunterschied => null;

		public virtual DruckVerlust? DruckverlustImHauswasserzähler => null;

		public virtual DruckVerlust? DruckverlustInDerHausanschlussleitung => null;

		public virtual Druck? MindestVersorgungsdruck => null;

		public abstract DruckVerlust VerfügbarerDruckVerlustProMeter { get; }
		public virtual Druck? Ruhedruck => null;

		public virtual Volumen? NichtZirkulierendesVolumen => null;
		public virtual Volumen? NichtZirkulierendesPwcPwhVolumen => null;

		public virtual Druck? VerfügbarFürDruckverlusteAusRohrreibungUndEinzelwiderständenInTeilstrecken => null;

		public virtual string NutzungsEinheit => null;

		public abstract string WeitereFließwegeZumSelbenVerbraucher { get; }

		public abstract string WeitereFließwegeZumSelbenVerbraucherToolTip { get; }

		/// <summary>
		/// Adds no state of its own and hands every argument to the fluid base.
		/// </summary>
		protected TrinkwasserTeilstreckenFolgeViewModel(IEnumerable<FluidTeilstrecke> teilstrecken, string fließwegId, int laufendeNummer, Medium medium, IRaumRepository raumRepository) : base(teilstrecken, fließwegId, laufendeNummer, medium, raumRepository)
		{
		}
	}
}
