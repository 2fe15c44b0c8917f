/*
 * Models record 710.12 of sheet 2, which holds the installation measurements of a fitting under
 * its ArmaturenGrunddaten parent. Each field is a nullable auto-property, so an absent value stays
 * null and nothing here checks it.
 */
using System.ComponentModel;

using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt02.Records
{
	[VdiRecord(2, "710.12", "Einbringabmessungen (710.12)", "700")]
	public class Einbringabmessungen : Vdi3805RecordIndexed
	{
		public Einbringabmessungen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation) { }

		[Browsable(false)]
		public ArmaturenGrunddaten ParentRecord => base.ParentRecord as ArmaturenGrunddaten;

		#region Satzdaten 

		[Category("Satzdaten")]
		[VdiDisplayName(3, "Art der Maße")]
		[Description("1 = Einbringmaße; 2 = Aufstellmaße; 3 = Kippmaß (nur Höhe)")]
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
		[VdiDisplayName(7, "Beschreibung")]
		public string Beschreibung { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(8, "Masse (netto)", "kg")]
		public double? Masse { get; set; }
		#endregion Satzdaten 
	}
}
