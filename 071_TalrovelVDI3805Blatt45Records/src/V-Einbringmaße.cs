/*
 * Models the indexed sheet-45 record for delivery and installation sizes. The coded kind of
 * measure decides how the size fields are read, with lengths in millimetres and mass in kilograms.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;

namespace Talrovel.VDI3805.Blatt45.Records
{
    [VdiRecord(45, "710.13", "Einbringmaße (710.13)", "700")]
	public class Einbringmaße: Talrovel.VDI3805.Records.Vdi3805RecordIndexed
	{
		[Category("Satzdaten")]
		[Description("1 = Einbringmaße; 2 = Aufstellmaße; 3 = Kippmaß (nur Höhe)")]
		[VdiDisplayName(3, "Art der Maße")]
		public int? ArtDerMaße { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(4, "Länge", "mm")]
		public double? Länge { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(5, "Breite", "mm")]
		public double? Breite { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(6, "Höhe", "mm")]
		public double? Höhe { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(7, "Masse (netto)", "kg")]
		public double? Masse { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(8, "Beschreibung")]
		public string Beschreibung { get; set; }
	}
}
