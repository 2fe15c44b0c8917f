/*
 * Holds the fields of record type 710.14, water treatment by softening, as nullable properties at
 * positions 3 to 20. Coded choices such as Steuerungsart, Keimschutzeinrichtung and the two
 * message flags are int?, and their allowed codes appear only in Description text. Measured
 * quantities are double?, with their unit given in VdiDisplayName. The constructor forwards to
 * Vdi3805RecordIndexed, and ParentRecord views the parent as VentilGrunddaten.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt17.Records
{
		[VdiRecord(17, "710.14", "Wasserbehandlung/Enthärtung (710.14)", "700", false, false)]
	public class WasserbehandlungEnthärtung : Vdi3805RecordIndexed
	{
		public WasserbehandlungEnthärtung(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
		{
		}

		/// <summary>
		/// Returns null instead of throwing when the base parent is not a VentilGrunddaten.
		/// </summary>
		[Browsable(false)]
		public VentilGrunddaten ParentRecord => base.ParentRecord as VentilGrunddaten;

		/// <summary>
		/// Only codes 1 and 2 are listed, but the property accepts any int, and null when the field
		/// is empty.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(3, "Bezeichnung Steuerventil")]
		[Description("1= Zentralsteuerventil, 2= Einzelventile")]
		public int? BezeichnungSteuerventil { get; set; }

		/// <summary>
		/// It is declared as double although it counts pieces, so a fractional value can be stored.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(4, "Anzahl Austauscherbehälter", "Stück")]
		public double? AnzahlAustauscherbehälter { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(5, "Min. Nennkapazität", "mol")]
		[Description("20")]
		public double? MinNennkapazität { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(6, "Max. Nennkapazität", "mol")]
		[Description("60")]
		public double? MaxNennkapazität { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(7, "Regeneriersalzvorrat", "kg")]
		public double? Regeneriersalzvorrat { get; set; }

		/// <summary>
		/// Codes 4 and 5 name combinations of the single modes 1 to 3, so the value is one code and
		/// not a bit set. For example, 3 means Qualität, not Zeit plus Menge.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(8, "Steuerungsart")]
		[Description("1= Zeit, 2= Menge, 3= Qualität, 4= Zeit; Menge, 5= Zeit; Menge, Qualität")]
		public int? Steuerungsart { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(9, "Nenndurchfluss (offen Verschneidung 20°dH auf 8°dH)", "m³/h")]
		[Description("80")]
		public double? Nenndurchfluss { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(10, "Nenndurchfluss nach DIN EN 14743 (geschlossene Verschneidung 20°dH auf 0°dH)", "m³/h")]
		[Description("z.B. Wert zunehmen bei Wäscherei")]
		public double? NenndurchflussNachDinEn14743 { get; set; }

		/// <summary>
		/// Only 0 and 1 are listed. The flags below use a three-way coding that adds 2 for
		/// optional.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(11, "Geeignet für Dauerdurchfluss")]
		[Description("0= Nein, 1= Ja Anmerkung: Dauerdurchfluss entspricht einer Abnahme bis zu 24 Stunden am Tag und ist nicht mit der Definition nach DIN 1988-300 gleichzusetzen.")]
		public int? GeeignetFürDauerdurchfluss { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(12, "Min. Eingangbetriebsdruck", "1,0 · 105 Pa")]
		[Description("Anmerkung: (für Wasserbehandlung entspricht min. Fließdruck des unbehandelten Wassers)")]
		public double? MinEingangbetriebsdruck { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(13, "Max. Eingangbetriebsdruck", "1,0 · 105 Pa")]
		[Description("Anmerkung: (für Wasserbehandlung entspricht max. Eingangsdruck des unbehandelten Wassers)")]
		public double? MaxEingangbetriebsdruck { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(14, "Keimschutzeinrichtung")]
		[Description("0= Nein, 1= Ja, 2 = optional")]
		public int? Keimschutzeinrichtung { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(15, "Salzausnutzung", "Mol/kg")]
		[Description("0,05")]
		public double? Salzausnutzung { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(16, "Spülwassermenge pro Regeneration", "Liter")]
		[Description("700")]
		public double? SpülwassermengeProRegeneration { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(17, "Spülwassermenge je m³ behandeltes Wasser", "Liter")]
		[Description("1,9 Hinweis: (20°dH auf 8°dH)")]
		public double? SpülwassermengeJeCbmBehandeltesWasser { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(18, "Salzverbrauch je m³ behandeltes Wasser", "kg")]
		[Description("Hinweis: (20°dH auf 8°dH)")]
		public double? SalzverbrauchJeCbmBehandeltesWasser { get; set; }

		/// <summary>
		/// Störmeldung and Leermeldung share the 0/1/2 coding of Keimschutzeinrichtung, where 2
		/// means optional.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(19, "Störmeldung")]
		[Description("0= Nein, 1= Ja, 2 = optional")]
		public int? Störmeldung { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(20, "Leermeldung")]
		[Description("0= Nein, 1= Ja, 2 = optional")]
		public int? Leermeldung { get; set; }


	}
}
