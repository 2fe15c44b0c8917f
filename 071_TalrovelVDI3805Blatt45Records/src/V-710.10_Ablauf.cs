/*
 * Models the indexed sheet-45 drain record, covering both point drains and line drains. Each field
 * is a nullable property tagged with its position (3 to 12), label and, for the water seal height,
 * a unit. Coded fields follow the numbered lists in their descriptions, and the two slip ratings
 * refer to DIN 51097 and DIN 51130.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;

namespace Talrovel.VDI3805.Blatt45.Records
{
    [VdiRecord(45, "710.10", "Ablauf (Punktablauf), Rinne (Linienablauf) (710.10)", "700")]
	public class Ablauf: Talrovel.VDI3805.Records.Vdi3805RecordIndexed
	{
		[Category("Satzdaten")]
		[VdiDisplayName(3, "Produktbezeichnung")]
		public string Produktbezeichnung { get; set; }

		[Category("Satzdaten")]
		[Description("1 = Linienablauf; 2 = Punktablauf")]
		[VdiDisplayName(4, "Variante der Entwässerung Ablauf")]
		public int? VarianteDerEntwässerungAblauf { get; set; }

		[Category("Satzdaten")]
		[Description("1 = Duschrinne;2 = Schlitzrinne; 3 = Urinalrinne;Unbesetzt, falls nicht zutreffend")]
		[VdiDisplayName(5, "Typ des Linienablauf")]
		public int? TypDesLinienablauf { get; set; }

		[Category("Satzdaten")]
		[Description("z.B. seitlich, mittig, Wand;")]
		[VdiDisplayName(6, "Ablaufanschluss")]
		public string Ablaufanschluss { get; set; }

		[Category("Satzdaten")]
		[Description("1 = A; 2 = B; 3 = C nach DIN 51097;Unbesetzt, falls nicht zutreffend")]
		[VdiDisplayName(7, "Bewertungsgruppe für nassbelastete Barfußbereiche")]
		public int? BewertungsgruppeFürNassbelasteteBarfußbereiche { get; set; }

		[Category("Satzdaten")]
		[Description("1 = R9; 2 = R10; 3 = R11; 4 = R12; 5 = R13 nach DIN 51130, Unbesetzt, falls nicht zutreffend")]
		[VdiDisplayName(8, "Rutschsicherheitswerte für Arbeitsbereiche allgemein")]
		public int? RutschsicherheitswerteFürArbeitsbereicheAllgemein { get; set; }

		[Category("Satzdaten")]
		[Description("> 0,00")]
		[VdiDisplayName(9, "Sperrwasserhöhe", "mm")]
		public double? Sperrwasserhöhe { get; set; }

		[Category("Satzdaten")]
		[Description("0 = nein; 1 = ja")]
		[VdiDisplayName(10, "für Verbundabdichtung")]
		public int? FürVerbundabdichtung { get; set; }

		[Category("Satzdaten")]
		[Description("z.B. keine Dichtung")]
		[VdiDisplayName(11, "Dichtungstyp")]
		public string Dichtungstyp { get; set; }

		[Category("Satzdaten")]
		[Description("0 = nein; 1 = ja")]
		[VdiDisplayName(12, "mit Schallentkopplung")]
		public int? MitSchallentkopplung { get; set; }
	}
}
