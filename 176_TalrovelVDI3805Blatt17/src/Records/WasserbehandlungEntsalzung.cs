/*
 * Holds the fields of record type 710.17, desalination, at positions 3 to 18. ArtDerEntsalzung
 * selects one of six methods, and the Description texts of most later fields name the methods for
 * which each field is used. The class stores every field independently and neither clears nor
 * checks any of them against the chosen method. Measured values are double? with units from
 * VdiDisplayName, and flags are int?. The constructor forwards to Vdi3805RecordIndexed, and
 * ParentRecord narrows the parent to VentilGrunddaten or null.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt17.Records
{
		[VdiRecord(17, "710.17", "Wasserbehandlung/Entsalzung (710.17)", "700", false, false)]
	public class WasserbehandlungEntsalzung : Vdi3805RecordIndexed
	{
		public WasserbehandlungEntsalzung(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
		{
		}

		[Browsable(false)]
		public VentilGrunddaten ParentRecord => base.ParentRecord as VentilGrunddaten;

		/// <summary>
		/// Codes run from 1 to 6, and the value decides which later fields apply. For example, code
		/// 5 uses positions 5, 11, 12 and 13 and leaves the reverse-osmosis-only positions 4 and 6
		/// to 10 empty.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(3, "Art der Entsalzung")]
		[Description("1=Umkehr-Osmose, 2=Online Umkehr-Osmose, 3=Zweibett-Vollentsalzungsanlagen, 4=Mischbett-Vollentsalzungsanlagen, 5=Elektro-Deionisation (EDI), 6=Patronenentsalzer")]
		public int? ArtDerEntsalzung { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(4, "Permeatleistung bei freiem Auslauf (bei 12°C)", "l/h")]
		[Description("800 Feld verwenden nur bei Umkehr-Osmose")]
		public double? PermeatleistungBeiFreiemAuslauf { get; set; }

		/// <summary>
		/// This field serves two methods, reverse osmosis and electrodeionisation, while its
		/// neighbours apply to reverse osmosis alone.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(5, "Konzentrat (Spülwasserstrom)", "l/h")]
		[Description("270 Feld verwenden nur bei Umkehr-Osmose, Elektro-Deionisation")]
		public double? Konzentrat { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(6, "Rohwasser", "l/h")]
		[Description("1.070 Feld verwenden nur bei Umkehr-Osmose")]
		public double? Rohwasser { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(7, "Rohwasserausbeute bei enthärtetem Eingangswasser (Verhältnis)", "%")]
		[Description("75 Feld verwenden nur bei Umkehr-Osmose")]
		public double? RohwasserausbeuteBeiEnthärtetemEingangswasser { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(8, "Salzrückhaltung (System)", "%")]
		[Description("95 Feld verwenden nur bei Umkehr-Osmose")]
		public double? Salzrückhaltung { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(9, "Pumpe mit Frequenzumrichter")]
		[Description("0= Nein, 1= Ja Feld verwenden nur bei Umkehr-Osmose")]
		public int? PumpeMitFrequenzumrichter { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(10, "Permeatgestuft")]
		[Description("0= Nein, 1= Ja Feld verwenden nur bei Umkehr-Osmose")]
		public int? Permeatgestuft { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(11, "Max. Diluatleistung (bei enthärtetem und vorentsalztem Eingangswasser)", "l/h")]
		[Description("100 Feld verwenden nur bei Elektro-Deionisation")]
		public double? MaxDiluatleistung { get; set; }

		/// <summary>
		/// Applies to four of the six methods: every one except codes 1 and 2, the two reverse
		/// osmosis variants.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(12, "Restleitfähigkeit (je nach Rohwasser)", "µS/cm")]
		[Description("0,1 Feld verwenden nur bei Elektro-Deionisation, Patronenentsalzer, Zweibett-Vollentsalzungsanlagen, Mischbett-Vollentsalzungsanlagen")]
		public double? Restleitfähigkeit { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(13, "Elektrodenspülwasser", "%")]
		[Description("4 Feld verwenden bei Elektro-Deionisation")]
		public double? Elektrodenspülwasser { get; set; }

		/// <summary>
		/// Used only for codes 3, 4 and 6.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(14, "Kapazität", "mol")]
		[Description("40 Feld verwenden nur Patronenentsalzer, Zweibett-Vollentsalzungsanlagen, Mischbett-Vollentsalzungsanlagen")]
		public double? Kapazität { get; set; }

		/// <summary>
		/// From here on the fields carry no method restriction. This pressure pair matches the one
		/// in the softening record.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(15, "Min. Eingangbetriebsdruck", "1,0 · 105 Pa")]
		[Description("Anmerkung: (für Wasserbehandlung entspricht min. Fließdruck des unbehandelten Wassers)")]
		public double? MinEingangbetriebsdruck { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(16, "Max. Eingangbetriebsdruck", "1,0 · 105 Pa")]
		[Description("Anmerkung: (für Wasserbehandlung entspricht max. Eingangsdruck des unbehandelten Wassers)")]
		public double? MaxEingangbetriebsdruck { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(17, "Störmeldung")]
		[Description("0= Nein, 1= Ja, 2 = optional")]
		public int? Störmeldung { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(18, "Leermeldung")]
		[Description("0= Nein, 1= Ja, 2 = optional")]
		public int? Leermeldung { get; set; }


	}
}
