/*
 * Models a shut-off block as one composite part made of a plain two-connection segment on the
 * supply side and an integrated shut-off valve on the return side. The four outer connections are
 * the sub-parts' own connection objects, so a pipe attached to the composite is attached to the
 * sub-part itself. Adapters are allowed while the part has no product, and setting a product turns
 * them off on all four connections.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Extensions;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.HahnBlock
{
	[Serializable]
	[BauteilRegistration]
	[ComponentKind(componentTrade.Heizung, componentKind.Reihentyp_Absperrung)]
	public class HahnBlockAbsperrung : KomplexesBauteil, IBauteilMitZuDimensionierendemProdukt
	{
		public HahnBlockAbsperrung()
		{
			Merkmale = new BauteilMerkmale();

			// The supply side has no behaviour of its own: both VL connections are pass-through
			// connections carrying HeizwasserVorlauf.
			VorlaufSegment = new BauteilMitZweiAnschlüssen(new ZweiVerbundeneAnschlüsse<ThermischerAnschluss>(
				new ThermischerAnschluss(Anschlusstyp.Durchgang) { Name = "VL_1", Medium = Medium.HeizwasserVorlauf },
				new ThermischerAnschluss(Anschlusstyp.Durchgang) { Name = "VL_2", Medium = Medium.HeizwasserVorlauf }));

			// The lambda reads Merkmale each time it is called, so the valve sees whatever object
			// this property holds later, not only the one assigned above.
			Absperrung = new HahnBlockIntegriertesAbsperrVentil(
				new ZweiVerbundeneAnschlüsse<ThermischerAnschluss>(
					new ThermischerAnschluss(Anschlusstyp.Durchgang) { Name = "RL_1", Medium = Medium.HeizwasserRücklauf },
					new ThermischerAnschluss(Anschlusstyp.Durchgang) { Name = "RL_2", Medium = Medium.HeizwasserRücklauf }),
					() => Merkmale);

			// These aliases must be taken after both sub-parts exist; the collection and the
			// direction properties then share the same objects.
			VorlaufEingang = VorlaufSegment.Anschluss1;
			VorlaufAusgang = VorlaufSegment.Anschluss2;
			RücklaufEingang = Absperrung.Anschluss1;
			RücklaufAusgang = Absperrung.Anschluss2;

			Anschlüsse = new AnschlussCollection(VorlaufEingang, VorlaufAusgang, RücklaufEingang, RücklaufAusgang);
			Anschlüsse.SetCanHaveAdapters(true);

			Einbauteile = new Einbauteil[] { VorlaufSegment, Absperrung };
		}

		public Anschluss RücklaufAusgang { get; }

		public Anschluss RücklaufEingang { get; }

		public Anschluss VorlaufAusgang { get; }

		public Anschluss VorlaufEingang { get; }

		public HahnBlockIntegriertesAbsperrVentil Absperrung { get; }

		public BauteilMitZweiAnschlüssen VorlaufSegment { get; }

		public override string BauteilKürzel => "ABS";

		public override string[] TypNamen => new[] { Resources.BauteilTyp_Hahnblock_mit_Absperrung };

		/// <summary>
		/// Returns null when no product is set; a product of another type makes the cast throw.
		/// </summary>
		public virtual IRücklaufVerschraubung Produkt => (IRücklaufVerschraubung) base.Produkt;

		/// <summary>
		/// The valve stands for the whole block; the supply segment never does.
		/// </summary>
		public override Einbauteil Repräsentant => Absperrung;

		public override IEnumerable<Einbauteil> Repräsentanten => new[] { Absperrung };

		public override void SetProdukt(IProdukt produkt)
		{
			base.SetProdukt(produkt);
			// Runs after the base call, so adapters are disabled even when the product passed in
			// is null.
			VorlaufEingang.CanHaveAdapters = false;
			VorlaufAusgang.CanHaveAdapters = false;
			RücklaufEingang.CanHaveAdapters = false;
			RücklaufAusgang.CanHaveAdapters = false;
		}
	}
}
