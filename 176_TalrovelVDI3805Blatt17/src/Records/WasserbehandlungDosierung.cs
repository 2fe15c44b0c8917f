/*
 * Holds the fields of record type 710.16, dosing, at positions 3 to 11. All of them are nullable
 * numbers except the last, which is a free-text string. The constructor only forwards to
 * Vdi3805RecordIndexed, and ParentRecord casts the parent to VentilGrunddaten, yielding null on a
 * mismatch.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt17.Records
{
		[VdiRecord(17, "710.16", "Wasserbehandlung/Dosierung (710.16)", "700", false, false)]
	public class WasserbehandlungDosierung : Vdi3805RecordIndexed
	{
		public WasserbehandlungDosierung(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
		{
		}

		[Browsable(false)]
		public VentilGrunddaten ParentRecord => base.ParentRecord as VentilGrunddaten;

		/// <summary>
		/// Codes run from 1 to 4, and 3 is a code of its own for the combination of 1 and 2.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(3, "Anwendungsbereich")]
		[Description("1= Härtestabilisierung, 2= Korrosionsschutz, 3=Härtestabilisierung/Korrosions-schutz, 4= sonstige")]
		public int? Anwendungsbereich { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(4, "Nenndurchfluss (der Durchflussmesseinrichtung)", "m³/h")]
		public double? Nenndurchfluss { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(5, "Max. Gegendruck", "1,0 · 105 Pa")]
		[Description("Druck in der Wasserleitung")]
		public double? Max { get; set; }

		/// <summary>
		/// The Description marks this field as left empty when it does not apply, and the double?
		/// type holds that case as null.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(6, "Impulsfolge", "Liter/n")]
		[Description("2, (der Durchflussmesseinrichtung) Unbesetzt, falls nicht zutreffend")]
		public double? Impulsfolge { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(7, "Inhalt Dosiergebinde/-behälter", "Liter")]
		[Description("100")]
		public double? InhaltDosiergebinde { get; set; }

		/// <summary>
		/// Durchflussmesseinrichtung, Störmeldung and Leermeldung all use 0 for no, 1 for yes and 2
		/// for optional.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(8, "Durchflussmesseinrichtung")]
		[Description("0= Nein, 1= Ja, 2 = optional")]
		public int? Durchflussmesseinrichtung { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(9, "Störmeldung")]
		[Description("0= Nein, 1= Ja, 2 = optional")]
		public int? Störmeldung { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(10, "Leermeldung")]
		[Description("0= Nein, 1= Ja, 2 = optional")]
		public int? Leermeldung { get; set; }

		/// <summary>
		/// This is the only string field of the record. It is meant to be filled when the coded
		/// Anwendungsbereich does not fit, and nothing here links the two fields.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(11, "Beschreibung Anwendungsbereich")]
		[Description("wenn lfd. Nr. 3 = 99 nicht zutreffend ist dies Feld zu füllen")]
		public string BeschreibungAnwendungsbereich { get; set; }


	}
}
