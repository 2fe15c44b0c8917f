/*
 * Models one indexed data record, sub-type 710.04 of record type 17 in group 700. It holds a
 * response pressure, a minimum inlet pressure, a flow range, two record links and setting D. Each
 * data field is a public property whose attributes supply its display name, unit, hint text and
 * category. Nullable types let a field stay empty instead of holding zero.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt17.Records
{
	[VdiRecord(
		satzartNr: 17,
		VDINummer: "710.04",
		Bezeichnung: "Daten D / Ansprechdruck, Eingangsdruck (710.04)",
		Gruppe: "700",
		istGeschützt: false,
		nurLesbar: false
	)]
	public class TypspezifischeDatenD : Vdi3805RecordIndexed // satzsubtyp
	{
		/// <summary>
		/// Empty override with no base call, so no property setup runs for this record.
		/// </summary>
		protected override void InitializeProperties() { }


		/// <summary>
		/// link to parent record
		/// </summary>
		[Browsable(false)]
		public VentilGrunddaten ParentRecord { get; }


		// datafields

		[VdiDisplayName(3, "Ansprechdruck", "bar")]
		[Description("für Ausführung der Trennstellung, entsprechend der Gebäudehöhe")]
		[Category("Satzdaten")]
		public double? Ansprechdruck
		{
			get;
			set;
		}


		[VdiDisplayName(4, "min. Eingangsdruck", "bar")]
		[Category("Satzdaten")]
		public double? MinEingangsdruck
		{
			get;
			set;
		}


		[VdiDisplayName(5, "minimaler Durchfluss", "m³/h")]
		[Description("≥ 0.0")]
		[Category("Satzdaten")]
		public double? MinimalerDurchfluss
		{
			get;
			set;
		}


		[Category("Satzdaten")]
		[VdiDisplayName(6, "maximaler Durchfluss", "m³/h")]
		[Description("≥ 0.0")]
		public double? MaximalerDurchfluss
		{
			get;
			set;
		}


		/// <summary>
		/// The private setter lets outside code read the link but not replace it.
		/// </summary>
		[VdiDisplayName(7, "Index Antriebe aus Satzart 160")]
		[Description("1 bis 999")]
		[Category("Satzdaten")]
		public RecordLink Index160 { get; private set; }


		[VdiDisplayName(8, "Index Querverweis Zubehör aus Satzart 160.01")]
		[Description("1 bis 2147483647")]
		[Category("Satzdaten")]
		public RecordLink Index160_1
		{
			get; private set;
		}


		[VdiDisplayName(9, "Einstellung D (alphanumerisch)")]
		[Description("z. B. offen, N")]
		[Category("Satzdaten")]
		public string EinstellungDAlphanumerisch
		{
			get;
			set;
		}


		[Category("Satzdaten")]
		[VdiDisplayName(10, "Einstellung D (numerisch)")]
		public double? EinstellungDNumerisch
		{
			get;
			set;
		}


		/// <summary>
		/// Per its Description, empty means a continuous setting and zero means the last setting,
		/// so null and 0 must stay distinct here.
		/// </summary>
		[VdiDisplayName(11, "Zahl der Schritte der Einstellung D")]
		[Description("leer oder 0 bis 10 000 bis zur nächsten Einstellung leer= kontinuierliche Einstellungnull= letzte Einstellung")]
		[Category("Satzdaten")]
		public double? ZahlDerSchritteDerEinstellungD
		{
			get;
			set;
		}


	}
} // namespace Talrovel.VDI3805.Blatt17.Records
