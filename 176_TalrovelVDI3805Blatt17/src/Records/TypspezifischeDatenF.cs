/*
 * Describes sub-type 710.06 of record type 17, the quantity-meter data F. It covers nominal size,
 * pressure loss, calibrated flow limits, measuring principle, coded installation properties,
 * display range and setting F. Fields are plain auto-properties whose attributes carry the display
 * name, unit and hint. Numeric codes are kept as nullable ints and are not checked against the
 * listed values. Units differ between fields, so values must be converted before they are
 * compared.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt17.Records
{
	[VdiRecord(
		satzartNr: 17,
		VDINummer: "710.06",
		Bezeichnung: "Daten F / Mengenzähler (710.06)",
		Gruppe: "700",
		istGeschützt: false,
		nurLesbar: false
	)]
	public class TypspezifischeDatenF : Vdi3805RecordIndexed // satzsubtyp
	{
		/// <summary>
		/// link to parent record
		/// </summary>
		[Browsable(false)]
		public VentilGrunddaten ParentRecord => base.ParentRecord as VentilGrunddaten;


		// datafields

		[Category("Satzdaten")]
		[VdiDisplayName(3, "Nenngröße Wasserzähler Qn", "m³/h")]
		public double? NenngrößeWasserzähler
		{
			get;
			set;
		}


		[VdiDisplayName(4, "Differenzdruck bei Qp", "1,0 · 102 Pa")]
		[Category("Satzdaten")]
		[Description("> 0.0")]
		public double? DifferenzdruckBeiQp
		{
			get;
			set;
		}


		/// <summary>
		/// Qmin and Qmax are in m³/h while Trenngrenze and Anlaufwert are in l/h, so a Qmin of 0.05
		/// m³/h equals 50 l/h.
		/// </summary>
		[Description("> 0.0 ≤ 10 000")]
		[VdiDisplayName(5, "minimaler Durchfluss Qmin (geeicht)", "m³/h")]
		[Category("Satzdaten")]
		public double? MinimalerDurchflussQmin
		{
			get;
			set;
		}


		[VdiDisplayName(6, "maximaler Durchfluss Qmax", "m³/h")]
		[Description("> 0.0 ≤ 10 000")]
		[Category("Satzdaten")]
		public double? MaximalerDurchflussQmax
		{
			get;
			set;
		}


		[VdiDisplayName(7, "Trenngrenze", "l/h")]
		[Category("Satzdaten")]
		public double? Trenngrenze
		{
			get;
			set;
		}


		[VdiDisplayName(8, "Anlaufwert", "l/h")]
		[Category("Satzdaten")]
		public double? Anlaufwert
		{
			get;
			set;
		}


		[Description("z.B. Flügelrad, Woltman, Trocken-Nassläufer")]
		[VdiDisplayName(9, "Messprinzip")]
		[Category("Satzdaten")]
		public string Messprinzip
		{
			get;
			set;
		}


		/// <summary>
		/// Stored as the bare code, 1 for cold water and 2 for warm water, while null leaves the
		/// field empty.
		/// </summary>
		[Description("1=Kaltwasser; 2=Warmwasser")]
		[VdiDisplayName(10, "Einsatzbereich")]
		[Category("Satzdaten")]
		public int? Einsatzbereich
		{
			get;
			set;
		}


		/// <summary>
		/// 999 is the catch-all code for other positions, so the valid codes are not a continuous
		/// range.
		/// </summary>
		[VdiDisplayName(11, "Einbaulage")]
		[Description("1=beliebig; 2=waagerecht; 3=senkrecht; 4=Fallrohr; 5=Steigrohr; 6=schräg; 7=waagerecht oder senkrecht; 999=Sonstige")]
		[Category("Satzdaten")]
		public int? Einbaulage
		{
			get;
			set;
		}


		/// <summary>
		/// Codes 1 and 2 plus 999 for other, the same catch-all as Einbaulage.
		/// </summary>
		[VdiDisplayName(12, "Gerätetyp")]
		[Description("1=Komplett; 2=Split; 999=Sonstige")]
		[Category("Satzdaten")]
		public int? Gerätetyp
		{
			get;
			set;
		}


		[VdiDisplayName(13, "Gehäuseart")]
		[Description("1=frei verlegt; 2=Wandeinbau (unter Putz)")]
		[Category("Satzdaten")]
		public int? Gehäuseart
		{
			get;
			set;
		}


		[VdiDisplayName(14, "Metrologische Klasse(n)")]
		[Description("z.B. A, B, A/B, C/D usw.")]
		[Category("Satzdaten")]
		public string MetrologischeKlassen
		{
			get;
			set;
		}


		/// <summary>
		/// Description marks this field and the next three as no longer to be used, yet they stay
		/// readable and writable.
		/// </summary>
		[VdiDisplayName(15, "Anzeigebereich von", "m³")]
		[Description("Anmerkung: nicht mehr verwenden.")]
		[Category("Satzdaten")]
		public double? AnzeigebereichVon
		{
			get;
			set;
		}


		[VdiDisplayName(16, "Anzeigebereich bis", "m³")]
		[Description("Anmerkung: nicht mehr verwenden.")]
		[Category("Satzdaten")]
		public double? AnzeigebereichBis
		{
			get;
			set;
		}


		[VdiDisplayName(17, "Baulänge", "mm")]
		[Description("Anmerkung: nicht mehr verwenden.")]
		[Category("Satzdaten")]
		public double? Baulänge
		{
			get;
			set;
		}


		[VdiDisplayName(18, "Anschluss")]
		[Description("Anmerkung: nicht mehr verwenden.")]
		[Category("Satzdaten")]
		public string Anschluss
		{
			get;
			set;
		}


		[VdiDisplayName(19, "maximale messbare Leistung", "kW")]
		[Category("Satzdaten")]
		public double? MaximaleMessbareLeistung
		{
			get;
			set;
		}


		/// <summary>
		/// The minimum is in litres and the maximum in cubic metres, so 1 m³ at the upper end
		/// equals 1000 l on the lower scale.
		/// </summary>
		[VdiDisplayName(20, "minimaler Anzeigewert (-bereich)", "l")]
		[Category("Satzdaten")]
		public double? MinimalerAnzeigewert
		{
			get;
			set;
		}


		[VdiDisplayName(21, "maximaler Anzeigewert (-bereich)", "m³")]
		[Category("Satzdaten")]
		public double? MaximalerAnzeigewert
		{
			get;
			set;
		}


		[VdiDisplayName(22, "Einstellung F (alphanumerisch)")]
		[Description("z. B. offen, N")]
		[Category("Satzdaten")]
		public string EinstellungFAlphanumerisch
		{
			get;
			set;
		}


		[VdiDisplayName(23, "Einstellung F (numerisch)")]
		[Category("Satzdaten")]
		public double? EinstellungFNumerisch
		{
			get;
			set;
		}


		/// <summary>
		/// Null stands for empty, which means a continuous setting, and 0 marks the last setting.
		/// </summary>
		[VdiDisplayName(24, "Zahl der Schritte der Einstellung F")]
		[Description("leer oder 0 bis 10 000 bis zur nächsten Einstellung leer= kontinuierliche Einstellungnull= letzte Einstellung")]
		[Category("Satzdaten")]
		public double? ZahlDerSchritteDerEinstellungF
		{
			get;
			set;
		}


	}
} // namespace Talrovel.VDI3805.Blatt17.Records
