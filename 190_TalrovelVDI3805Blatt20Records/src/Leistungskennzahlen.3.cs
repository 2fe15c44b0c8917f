/*
 * Holds the fields of sheet 20 record "710.07": two reference temperatures and the performance
 * figures stated for them. All of these are nullable, numbered 3 to 8, and grouped under
 * "Satzdaten".
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
	[VdiRecord(20, "710.07", "Leistungskennzahlen (710.07)", "700")]
	public class Leistungskennzahlen : Vdi3805RecordIndexed
	{
		[Category("Satzdaten")]
		[VdiDisplayName(3, "ThetaVK", "°C")]
		public double? ThetaVK { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(4, "ThetaBW", "°C")]
		public double? ThetaBW { get; set; }

		/// <summary>
		/// Per the Descriptions, NL refers to field 3 (ThetaVK) and the maximum continuous output
		/// to fields 3 and 4, so read these figures together with those temperatures of the same
		/// record.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(5, "Leistungskennzahl NL")]
		[Description("DIN 4708-3 bezogen auf Lfd. Nr. 3")]
		public double? LeistungskennzahlNl { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(6, "Dauerleistung maximal", "kW")]
		[Description("bezogen auf Lfd. Nr. 3 und Nr. 4")]
		public double? DauerleistungMaximal { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(7, "Druckverlust bei Dauerleistung", "mbar")]
		public double? DruckverlustBeiDauerleistung { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(8, "Volumenstrom", "m³/h")]
		public double? Volumenstrom { get; set; }

		[Browsable(false)]
		public Kenngrößen ParentRecord { get; }
	}
}
