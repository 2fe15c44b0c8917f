/*
 * Holds the data fields of a VDI 3805 sheet 20 record with key "710.06" for external heat
 * exchangers. Each field is a nullable property, where null means no value is set. Each property
 * carries the category "Satzdaten" and a display name with its position number, starting at 3,
 * plus a unit where it has one.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
	[VdiRecord(20, "710.06", "Externe Wärmeübertrager (710.06)", "700")]
	public class ExterneWärmeübertrager : Vdi3805RecordIndexed
	{
		[Category("Satzdaten")]
		[VdiDisplayName(3, "Vorlauftemperatur primär", "°C")]
		public double? VorlauftemperaturPrimär { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(4, "Rücklauftemperatur primär", "°C")]
		public double? RücklauftemperaturPrimär { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(5, "Vorlauftemperatur sekundär", "°C")]
		public double? VorlauftemperaturSekundär { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(6, "Rücklauftemperatur sekundär", "°C")]
		public double? RücklauftemperaturSekundär { get; set; }

		/// <summary>
		/// Per its Description, this output is stated for the operating point given by fields 3 to
		/// 6, the four temperatures above, so change those values together.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(7, "Leistung", "kW")]
		[Description("bezogen auf Lfd. Nr. 3 bis 6")]
		public double? Leistung { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(8, "Austrittstemperatur", "°C")]
		public double? Austrittstemperatur { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(9, "Druckverlust", "mbar")]
		public double? Druckverlust { get; set; }

		/// <summary>
		/// Only codes 1 to 3 are listed, and only in the Description; the int type itself accepts
		/// any value or null.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(10, "Kennung für Medium")]
		[Description("1 = Wasser; 2 = Wasser-Glykol-Gemisch; 3 = Sonstige")]
		public int? KennungFürMedium { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(11, "Volumenstrom primär", "m³/h")]
		public double? VolumenstromPrimär { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(12, "Volumenstrom sekundär", "m³/h")]
		public double? VolumenstromSekundär { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(13, "kA-Wert (gemessen)")]
		public double? KaWert { get; set; }

		/// <summary>
		/// Reference to the enclosing Kenngrößen record, hidden from property grids by
		/// Browsable(false).
		/// </summary>
		[Browsable(false)]
		public Kenngrößen ParentRecord { get; }
	}
}
