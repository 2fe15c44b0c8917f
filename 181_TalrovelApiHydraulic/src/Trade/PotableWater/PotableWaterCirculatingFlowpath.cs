/*
 * Extends the shared potable-water flowpath data with two circulation values: the pressure
 * difference of the circulation pumps and the summed losses in regulating devices. All other
 * arguments go unchanged to PotableWaterFlowpath, and both new values are stored in get-only
 * properties, so an instance cannot change once built.
 */
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Measurements;
using System;

namespace Talrovel.Api.Hydraulic.Trade.PotableWater
{
	[Serializable]
	public sealed class PotableWaterCirculatingFlowpath : PotableWaterFlowpath
	{
		/// <summary>
		/// The two circulation parameters sit in the middle of the list and are the only ones not
		/// forwarded; all the rest go to the base in the base constructor's own order.
		/// </summary>
		public PotableWaterCirculatingFlowpath(FlowpathId id, double apparatedruckverluste, int laufendenummer, LengthInMeters lengthinmeters, Common.Medium medium, double summedruckverlustauseinzelwiderständenmitzetawert, double summedruckverlustausrohrreibung, double summedruckverlustausrohrreibungundeinzelwiderständen, SectionId[] sectionIds,  double apparatedruckverlusteohnehauswasserzähler, double druckdifferenzderzirkulationspumpen, double prozentualeranteilfüreinzelwiderstände, double summederdruckverlusteinreguliereinrichtungen, double summedruckverlustausrückflussverhinderernundkfrventilenrücklauf, double summedruckverlustausströmungsteilern, double verfügbarerdruckverlustprometer) 
			: base(id, apparatedruckverluste, laufendenummer, lengthinmeters, medium, summedruckverlustauseinzelwiderständenmitzetawert, summedruckverlustausrohrreibung, summedruckverlustausrohrreibungundeinzelwiderständen, sectionIds,  apparatedruckverlusteohnehauswasserzähler, prozentualeranteilfüreinzelwiderstände, summedruckverlustausrückflussverhinderernundkfrventilenrücklauf, summedruckverlustausströmungsteilern, verfügbarerdruckverlustprometer)
		{
			DruckdifferenzDerZirkulationspumpen = druckdifferenzderzirkulationspumpen;
			SummeDerDruckverlusteInReguliereinrichtungen = summederdruckverlusteinreguliereinrichtungen;
		}

		/// <summary>
		/// Shown in hPa with format F0, so 152.4 displays as 152.
		/// </summary>
		[Common.ValueDescription("Druckdifferenz der Zirkulationspumpen", Unit = "hPa", ValueFormat = "F0")]
		public double DruckdifferenzDerZirkulationspumpen { get; }

		[Common.ValueDescription("Summe der Druckverluste in Reguliereinrichtungen", Unit = "hPa", ValueFormat = "F0")]
		public double SummeDerDruckverlusteInReguliereinrichtungen { get; }
	}
}
