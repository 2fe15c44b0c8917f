/*
 * Models the flow and energy meter record 710.08 of sheet 2, an indexed child of
 * ArmaturenGrunddaten. Its properties hold the meter's rated flow, flow limits, display range and
 * setting F. They are plain nullable auto-properties, so the ranges given in the descriptions are
 * not enforced here. Units change from field to field, so read the unit argument of each display
 * name before comparing values.
 */
using System.ComponentModel;

using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt02.Records
{
	[VdiRecord(2, "710.08", "Daten F/Mengenzähler (710.08)", "700")]
	public class Mengenzähler : Vdi3805RecordIndexed
	{
		public Mengenzähler(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation) { }

		[Browsable(false)]
		public ArmaturenGrunddaten ParentRecord => base.ParentRecord as ArmaturenGrunddaten;

		#region Satzdaten 

		[Category("Satzdaten")]
		[VdiDisplayName(3, "Nenngröße Mengenzähler Qp", "m³/h")]
		[Description("> 0.0 Qp= Nenndurchfluss")]
		public double? NenngrößeMengenzählerQp { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(4, "Maximale messbare Leistung", "kW")]
		public double? MaximaleMessbareLeistung { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(5, "Differenzdruck bei Qp", "hPa")]
		public double? DifferenzdruckBeiQp { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(6, "Minimaler Durchfluss (geeicht)", "m³/h")]
		[Description("0,0001 bis 10 000,0 (Qminbzw. qi)")]
		public double? MinimalerDurchfluss { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(7, "Maximaler Durchfluss", "m³/h")]
		[Description("0,0001 bis 10 000,0 (Qmaxbzw. qs)")]
		public double? MaximalerDurchfluss { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(8, "Trenngrenze", "ℓ/h")]
		[Description("1")]
		public double? Trenngrenze { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(9, "Anlaufwert", "ℓ/h")]
		[Description("–40 bis 999")]
		public double? Anlaufwert { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(10, "Index der Einbaulage")]
		[Description("siehe Tabelle 5")]
		public int? IndexDerEinbaulage { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(11, "Metrologische Klasse(n)")]
		[Description("z. B. A, B, C. Die metrologischen Klassen stehen in Beziehung zu den Werten (Qmin/Qn) und (Qt/Qn).")]
		public string MetrologischeKlasse { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(12, "Minimaler Anzeigewert", "ℓ")]
		public double? MinimalerAnzeigewert { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(13, "Maximaler Anzeigewert", "m3")]
		public double? MaximalerAnzeigewert { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(14, "Einstellung F (alphanumerisch)")]
		[Description("z.B. offen, Werkseinstellung")]
		public string EinstellungFAlphanumerisch { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(15, "Einstellung F (numerisch)")]
		public double? EinstellungFNumerisch { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(16, "Schrittweite der Einstellung F")]
		public double? SchrittweiteDerEinstellungF { get; set; }
		#endregion Satzdaten 
	}
}
