/*
 * Holds the results of a potable-water flowpath that ends at a draw-off point. On top of the
 * shared PotableWaterFlowpath data it adds supply and rest pressures, meter and house-connection
 * losses, geodetic height, non-circulating volumes and the draw-off flow. The shared values are
 * forwarded to the base constructor, and the 18 terminal values are stored in get-only properties,
 * so an instance is fixed after construction.
 */
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Measurements;
using System;

namespace Talrovel.Api.Hydraulic.Trade.PotableWater
{
	[Serializable]
	public sealed class PotableWaterTerminatedFlowpath : PotableWaterFlowpath
	{
		/// <summary>
		/// prozentualeranteilfüreinzelwiderstände,
		/// summedruckverlustausrückflussverhinderernundkfrventilenrücklauf,
		/// summedruckverlustausströmungsteilern and verfügbarerdruckverlustprometer are mixed in
		/// among the terminal parameters in the second half of the list, but they are forwarded to
		/// the base and not stored here. Because many parameters share the types double and string,
		/// call sites must follow this exact order.
		/// </summary>
		public PotableWaterTerminatedFlowpath(FlowpathId id, double apparatedruckverluste, int laufendenummer, LengthInMeters lengthinmeters, Common.Medium medium, double summedruckverlustauseinzelwiderständenmitzetawert, double summedruckverlustausrohrreibung, double summedruckverlustausrohrreibungundeinzelwiderständen, SectionId[] sectionIds,  double apparatedruckverlusteohnehauswasserzähler,
												double? ausstoßzeitInSek, string druckstufenid, double druckverlustausgeodätischemhöhenunterschied, double druckverlustimhauswasserzähler, double druckverlustinderhausanschlussleitung, double fließdruck, double geodätischehöhe, double mindestdrucknachdemhauswasserzähler, double mindestfließdruckentnahmearmatur, double mindestversorgungsdruck, double nichtzirkulierendespwcpwhvolumen, double nichtzirkulierendesvolumen, string nutzungseinheit, double prozentualeranteilfüreinzelwiderstände, double ruhedruck, double summederdruckverluste, double summedruckverlustausrückflussverhinderernundkfrventilenrücklauf, double summedruckverlustausströmungsteilern, double verfügbarerdruckverlustprometer, double verfügbarfürdruckverlusteausrohrreibungundeinzelwiderständeninteilstrecken, string weiterefließwegezumselbenverbraucher, double zapfvolumenstrominltrpromin) : base(id, apparatedruckverluste, laufendenummer, lengthinmeters, medium, summedruckverlustauseinzelwiderständenmitzetawert, summedruckverlustausrohrreibung, summedruckverlustausrohrreibungundeinzelwiderständen, sectionIds,  apparatedruckverlusteohnehauswasserzähler, prozentualeranteilfüreinzelwiderstände, summedruckverlustausrückflussverhinderernundkfrventilenrücklauf, summedruckverlustausströmungsteilern, verfügbarerdruckverlustprometer)
		{
			// AusstoßzeitInSek is nullable, so a flowpath may have no ejection time; null is
			// stored unchanged.
			AusstoßzeitInSek = ausstoßzeitInSek;
			DruckstufenId = druckstufenid;
			DruckverlustAusGeodätischemHöhenunterschied = druckverlustausgeodätischemhöhenunterschied;
			DruckverlustImHauswasserzähler = druckverlustimhauswasserzähler;
			DruckverlustInDerHausanschlussleitung = druckverlustinderhausanschlussleitung;
			Fließdruck = fließdruck;
			GeodätischeHöhe = geodätischehöhe;
			MindestdruckNachDemHauswasserzähler = mindestdrucknachdemhauswasserzähler;
			MindestfließdruckEntnahmearmatur = mindestfließdruckentnahmearmatur;
			MindestVersorgungsdruck = mindestversorgungsdruck;
			NichtZirkulierendesPwcPwhVolumen = nichtzirkulierendespwcpwhvolumen;
			NichtZirkulierendesVolumen = nichtzirkulierendesvolumen;
			NutzungsEinheit = nutzungseinheit;
			Ruhedruck = ruhedruck;
			// SummeDerDruckverluste comes from the caller; it is not added up here from
			// DruckverlustImHauswasserzähler, DruckverlustInDerHausanschlussleitung or the base
			// sums.
			SummeDerDruckverluste = summederdruckverluste;
			VerfügbarFürDruckverlusteAusRohrreibungUndEinzelwiderständenInTeilstrecken = verfügbarfürdruckverlusteausrohrreibungundeinzelwiderständeninteilstrecken;
			WeitereFließwegeZumSelbenVerbraucher = weiterefließwegezumselbenverbraucher;
			ZapfVolumenstromInLtrProMin = zapfvolumenstrominltrpromin;
		}

		/// <summary>
		/// With F0 an ejection time of 11.6 is formatted as 12 and then placed at {0} in the
		/// template.
		/// </summary>
		[Common.ValueDescription("Ausstoßzeit", Unit = "s", ValueFormat = "F0", Fullformat = "{0}{unit}")]
		public double? AusstoßzeitInSek { get; }

		[Common.ValueDescription("Druckstufen Id")]
		public string DruckstufenId { get; }

		[Common.ValueDescription("Druckverlust aus geodätischem Höhenunterschied", Unit = "hPa", ValueFormat = "F0")]
		public double DruckverlustAusGeodätischemHöhenunterschied { get; }

		[Common.ValueDescription("Druckverlust im Hauswasserzähler", Unit = "hPa", ValueFormat = "F0")]
		public double DruckverlustImHauswasserzähler { get; }

		[Common.ValueDescription("Druckverlust in der Hausanschlussleitung", Unit = "hPa", ValueFormat = "F0")]
		public double DruckverlustInDerHausanschlussleitung { get; }

		[Common.ValueDescription("Fließdruck", Unit = "hPa", ValueFormat = "F0")]
		public double Fließdruck { get; }

		/// <summary>
		/// Height is in metres with one decimal; the matching pressure loss is stored separately in
		/// DruckverlustAusGeodätischemHöhenunterschied and is not derived from this value.
		/// </summary>
		[Common.ValueDescription("Geodätische Höhe", Unit = "m", ValueFormat = "F1")]
		public double GeodätischeHöhe { get; }

		[Common.ValueDescription("Mindestdruck nach dem Hauswasserzähler", Unit = "hPa", ValueFormat = "F0")]
		public double MindestdruckNachDemHauswasserzähler { get; }

		[Common.ValueDescription("Mindestfließdruck an der Entnahmearmatur", Unit = "hPa", ValueFormat = "F0")]
		public double MindestfließdruckEntnahmearmatur { get; }

		[Common.ValueDescription("Mindest-Versorgungsdruck", Unit = "hPa", ValueFormat = "F0")]
		public double MindestVersorgungsdruck { get; }

		/// <summary>
		/// The volumes are in litres with one decimal, so 2.46 shows as 2.5.
		/// </summary>
		[Common.ValueDescription("Nicht zirkulierendes Pwc/Pwh Volumen", Unit = "Liter", ValueFormat = "F1")]
		public double NichtZirkulierendesPwcPwhVolumen { get; }

		[Common.ValueDescription("Nicht zirkulierendes Volumen", Unit = "Liter", ValueFormat = "F1")]
		public double NichtZirkulierendesVolumen { get; }

		[Common.ValueDescription("Nutzungs-Einheit")]
		public string NutzungsEinheit { get; }

		[Common.ValueDescription("Ruhedruck", Unit = "hPa", ValueFormat = "F0")]
		public double Ruhedruck { get; }

		[Common.ValueDescription("Summe der Druckverluste", Unit = "hPa", ValueFormat = "F0")]
		public double SummeDerDruckverluste { get; }

		[Common.ValueDescription("Verfügbar für Druckverluste aus Rohrreibung und Einzelwiderständen in Teilstrecken", Unit = "hPa", ValueFormat = "F0")]
		public double VerfügbarFürDruckverlusteAusRohrreibungUndEinzelwiderständenInTeilstrecken { get; }

		[Common.ValueDescription("WeitereFließwegeZumSelbenVerbraucher")]
		public string WeitereFließwegeZumSelbenVerbraucher { get; }

		/// <summary>
		/// This flow is per minute, while PotableWaterSection stores its flows in l/s, so comparing
		/// them needs a factor of 60: 30 l/min equals 0.5 l/s.
		/// </summary>
		[Common.ValueDescription("Zapf-Volumenstrom", Unit = "l/min", ValueFormat = "F1")]
		public double ZapfVolumenstromInLtrProMin { get; }
	}
}
