/*
 * Models the setpoint record 710.07 of sheet 2, an indexed child of ArmaturenGrunddaten. It holds
 * a volume flow setpoint, opening pressure, closing spring flag, installation position and setting
 * E. The display numbers of setting E are not next to each other, and all values are nullable
 * auto-properties that are not checked.
 */
using System.ComponentModel;

using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt02.Records
{
	[VdiRecord(2, "710.07", "Daten E/Sollwerte(V) (710.07)", "700")]
	public class Sollwerte : Vdi3805RecordIndexed
	{
		public Sollwerte(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation) { }

		[Browsable(false)]
		public ArmaturenGrunddaten ParentRecord => base.ParentRecord as ArmaturenGrunddaten;

		#region Satzdaten 

		[Category("Satzdaten")]
		[VdiDisplayName(3, "Sollwert (Q)", "m3/h")]
		[Description("0,001 bis 999 999 Durchflussvolumen")]
		public double? Sollwert { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(4, "Einstellung E (alphanumerisch)")]
		[Description("z.B. offen, Werkseinstellung")]
		public string EinstellungEAlphanumerisch { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(5, "Öffnungsdruck (pÖffnungsdruck)", "1,0·102 Pa")]
		[Description("in Abhängigkeit der Durchflussrichtung")]
		public double? Öffnungsdruck { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(6, "mit Schließfeder")]
		[Description("0= nein, 1= ja")]
		public int? MitSchließfeder { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(7, "Index Einbaulage")]
		[Description("siehe Tabelle 4")]
		public int? IndexEinbaulage { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(8, "Beschreibung der Einbaulage")]
		public string BeschreibungDerEinbaulage { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(9, "Einstellung E (numerisch)")]
		public double? EinstellungENumerisch { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(10, "Schrittweite der Einstellung E")]
		public double? SchrittweiteDerEinstellungE { get; set; }
		#endregion Satzdaten 
	}
}
