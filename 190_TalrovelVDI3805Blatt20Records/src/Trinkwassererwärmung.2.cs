/*
 * Holds the fields of sheet 20 record "710.08" for hot-water heating. These are an efficiency, two
 * electrical inputs, a service-water temperature range and a maximum pressure. All are nullable
 * and numbered 3 to 8 with their units.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
	[VdiRecord(20, "710.08", "Trinkwassererwärmung (710.08)", "700")]
	public class Trinkwassererwärmung : Vdi3805RecordIndexed
	{
		[Category("Satzdaten")]
		[VdiDisplayName(3, "Erzeugerwirkungsgrad", "%")]
		[Description("für gasbeheizte Speicher nach DIN 3377")]
		public double? Erzeugerwirkungsgrad { get; set; }

		/// <summary>
		/// Field 4 explicitly excludes UWP, which field 5 reports on its own, so the two inputs do
		/// not overlap.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(4, "Elektrische Leistungsaufnahme des Speichers im Brauchwasserbetrieb bei Volllast (ohne UWP)", "W")]
		[Description("DIN 4701-10")]
		public double? ElektrischeLeistungsaufnahmeDesSpeichers { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(5, "Elektrische Leistungsaufnahme der UWP im Brauchwasserbetrieb bei Volllast", "W")]
		public double? ElektrischeLeistungsaufnahmeDerUwp { get; set; }

		/// <summary>
		/// Maximum and minimum service-water temperature are two independent nullable fields, and
		/// this type does not enforce any order between them.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(6, "Brauchwassertemperatur maximal", "°C")]
		public double? BrauchwassertemperaturMaximal { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(7, "Brauchwassertemperatur minimal", "°C")]
		public double? BrauchwassertemperaturMinimal { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(8, "Maximaler Betriebsüberdruck Brauchwasserseite", "bar")]
		public double? MaximalerBetriebsüberdruckBrauchwasserseite { get; set; }

		[Browsable(false)]
		public Kenngrößen ParentRecord { get; }
	}
}
