/*
 * Abstract base for potable-water flowpath results, shared by the circulating and terminated
 * variants. It passes id, running number, length, medium and section ids to Common.Flowpath and
 * stores nine potable-water pressure-loss values in get-only properties. The only constructor is
 * protected and there are no setters, so every derived type must supply all nine values when it is
 * built.
 */
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Measurements;
using System;

namespace Talrovel.Api.Hydraulic.Trade.PotableWater
{
	[Serializable]
	public abstract class PotableWaterFlowpath : Common.Flowpath
	{
		/// <summary>
		/// These sums are taken as given: the constructor neither computes nor checks any relation
		/// between them, for example whether the combined friction-and-resistance sum matches its
		/// parts. Its parameter order is also the order that the derived constructors must follow
		/// when they call base.
		/// </summary>
		protected PotableWaterFlowpath(FlowpathId id, double apparatedruckverluste, int laufendenummer, LengthInMeters lengthinmeters, Common.Medium medium, double summedruckverlustauseinzelwiderständenmitzetawert, double summedruckverlustausrohrreibung, double summedruckverlustausrohrreibungundeinzelwiderständen, SectionId[] sectionIds,  double apparatedruckverlusteohnehauswasserzähler, double prozentualeranteilfüreinzelwiderstände, double summedruckverlustausrückflussverhinderernundkfrventilenrücklauf, double summedruckverlustausströmungsteilern, double verfügbarerdruckverlustprometer) 
			: base(id, laufendenummer, lengthinmeters, medium,  sectionIds)
		{
			SummeDruckverlustAusEinzelwiderständenMitZetawert = summedruckverlustauseinzelwiderständenmitzetawert;
			SummeDruckverlustAusRohrreibung = summedruckverlustausrohrreibung;
			SummeDruckverlustAusRohrreibungUndEinzelwiderständen = summedruckverlustausrohrreibungundeinzelwiderständen;
			ApparateDruckverluste = apparatedruckverluste;
			ApparateDruckverlusteOhneHausWasserzähler = apparatedruckverlusteohnehauswasserzähler;
			ProzentualerAnteilFürEinzelwiderstände = prozentualeranteilfüreinzelwiderstände;
			SummeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf = summedruckverlustausrückflussverhinderernundkfrventilenrücklauf;
			SummeDruckverlustAusStrömungsteilern = summedruckverlustausströmungsteilern;
			VerfügbarerDruckVerlustProMeter = verfügbarerdruckverlustprometer;
		}

		[Common.ValueDescription("Apparate-Druckverluste", Unit = "hPa", ValueFormat = "F0")]
		public double ApparateDruckverluste { get; }

		[Common.ValueDescription("Apparate-Druckverluste ohne Hauswasserzähler", Unit = "hPa", ValueFormat = "F0")]
		public double ApparateDruckverlusteOhneHausWasserzähler { get; }

		/// <summary>
		/// The attribute has no Unit, so nothing here settles whether the value is a fraction or a
		/// percentage.
		/// </summary>
		[Common.ValueDescription("Prozentualer Anteil für Einzelwiderstände")]
		public double ProzentualerAnteilFürEinzelwiderstände { get; }

		[Common.ValueDescription("Druckverluste aus Einzelwiderständen mit Zetawert", Unit = "hPa", ValueFormat = "F0")]
		public double SummeDruckverlustAusEinzelwiderständenMitZetawert { get; }

		[Common.ValueDescription("Druckverluste aus Rohrreibung", Unit = "hPa", ValueFormat = "F0")]
		public double SummeDruckverlustAusRohrreibung { get; }

		[Common.ValueDescription("Druckverluste aus Rohrreibung und Einzelwiderständen", Unit = "hPa", ValueFormat = "F0")]
		public double SummeDruckverlustAusRohrreibungUndEinzelwiderständen { get; }

		[Common.ValueDescription("Summe der Druckverluste aus Rückflussverhinderern und KFR-Ventilen (Rücklauf)", Unit = "hPa", ValueFormat = "F0")]
		public double SummeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf { get; }

		[Common.ValueDescription("SummeDruckverlustAusStrömungsteilern", Unit = "m", ValueFormat = "F1")]
		public double SummeDruckverlustAusStrömungsteilern { get; }

		/// <summary>
		/// Stored as passed; it is not derived from the flowpath length or from the loss sums in
		/// this class.
		/// </summary>
		[Common.ValueDescription("Verfügbarer Druckverlust pro Meter", Unit = "hPa", ValueFormat = "F0")]
		public double VerfügbarerDruckVerlustProMeter { get; }
	}
}
