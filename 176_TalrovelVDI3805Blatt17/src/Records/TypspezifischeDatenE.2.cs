/*
 * Holds sub-type 710.05 of record type 17, the setpoint data E: outlet pressure, setting E as a
 * number or as text, its step count and the minimum flow. Like the sibling records, it exposes
 * plain auto-properties tagged for display. Nullable numbers let a field be left empty.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt17.Records
{
	[VdiRecord(
		satzartNr: 17,
		VDINummer: "710.05",
		Bezeichnung: "Daten E / Sollwerte (Q) (710.05)",
		Gruppe: "700",
		istGeschützt: false,
		nurLesbar: false
	)]
	public class TypspezifischeDatenE : Vdi3805RecordIndexed // satzsubtyp
	{
		/// <summary>
			/// link to parent record
			/// </summary>
		[Browsable(false)]
		public VentilGrunddaten ParentRecord { get; }


		// datafields

		[VdiDisplayName(3, "Ausgangsseitiger Druck", "bar")]
		[Category("Satzdaten")]
		public double? AusgangsseitigerDruck
		{
			get;
			set;
		}


		[Category("Satzdaten")]
		[VdiDisplayName(4, "Einstellung E (numerisch)")]
		public double? EinstellungENumerisch
		{
			get;
			set;
		}


		/// <summary>
		/// Null means empty, which is read as a continuous setting, while 0 means the last setting,
		/// so the two must not be merged.
		/// </summary>
		[VdiDisplayName(5, "Zahl der Schritte der Einstellung E")]
		[Description("leer oder 0 bis 10 000 bis zur nächsten Einstellung leer= kontinuierliche Einstellung; null= letzte Einstellung")]
		[Category("Satzdaten")]
		public double? ZahlDerSchritteDerEinstellungE
		{
			get;
			set;
		}


		[Category("Satzdaten")]
		[VdiDisplayName(6, "minimaler Durchfluss", "m³/h")]
		[Description("≥ 0.0\tmindestens notwendiger Volumenstrom")]
		public double? MinimalerDurchfluss
		{
			get;
			set;
		}


		[VdiDisplayName(7, "Einstellung E (alphanumerisch)")]
		[Description("z. B. offen, N")]
		[Category("Satzdaten")]
		public string EinstellungEAlphanumerisch
		{
			get;
			set;
		}


	}
} // namespace Talrovel.VDI3805.Blatt17.Records
