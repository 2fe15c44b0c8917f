/*
 * Models the control sequence record 710.10 of sheet 2, an indexed child of ArmaturenGrunddaten.
 * One selector says whether the record describes heating or cooling. The kvs value and the two
 * maximum pressure differences then belong to that sequence, and setting H follows. All values are
 * nullable auto-properties with no checks.
 */
using System.ComponentModel;

using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt02.Records
{
	[VdiRecord(2, "710.10", "Daten H/Regelsequenzen (710.10)", "700")]
	public class Regelsequenzen : Vdi3805RecordIndexed
	{
		public Regelsequenzen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation) { }

		[Browsable(false)]
		public ArmaturenGrunddaten ParentRecord => base.ParentRecord as ArmaturenGrunddaten;

		#region Satzdaten 

		[Category("Satzdaten")]
		[VdiDisplayName(3, "Wahl der Regelsequenzen Heizen/Kühlen")]
		[Description("1 = Heizen 2 = Kühlen")]
		public int? WahlDerRegelsequenzenHeizenKühlen { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(4, "kvs-Wert Regelsequenzen (Heizen/Kühlen)", "m³/h")]
		[Description("bezogen auf den Einstellwert")]
		public double? Kvs { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(5, "Δpmax Regelsequenzen (Heizen/Kühlen)", "hPa")]
		public double? ΔpmaxRegelsequenzen { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(6, "Δpmax für Geräuschgrenze Regelsequenzen (Heizen/Kühlen)", "hPa")]
		[Description("Geräuschgrenze")]
		public double? ΔpmaxFürGeräuschgrenzeRegelsequenzen { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(7, "Einstellung H (alphanumerisch)")]
		[Description("z.B. offen, Werkseinstellung")]
		public string EinstellungHAlphanumerisch { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(8, "Einstellung H (numerisch)")]
		public double? EinstellungHNumerisch { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(9, "Schrittweite der Einstellung H")]
		public double? SchrittweiteDerEinstellungH { get; set; }
		#endregion Satzdaten 
	}
}
