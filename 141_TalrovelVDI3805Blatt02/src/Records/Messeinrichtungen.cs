/*
 * Models record 710.09 of sheet 2, the data of a measuring device on a fitting, linked to an
 * ArmaturenGrunddaten parent. The properties pair pressure, flow velocity and flow limits with the
 * display and output of the device, plus setting G. Each value is a nullable auto-property. The
 * range rules in the descriptions are only metadata and are not checked in this class.
 */
using System.ComponentModel;

using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt02.Records
{
	[VdiRecord(2, "710.09", "Daten G/Messeinrichtungen (710.09)", "700")]
	public class Messeinrichtungen : Vdi3805RecordIndexed
	{
		public Messeinrichtungen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation) { }

		[Browsable(false)]
		public ArmaturenGrunddaten ParentRecord => base.ParentRecord as ArmaturenGrunddaten;

		#region Satzdaten 

		[Category("Satzdaten")]
		[VdiDisplayName(3, "Minimaler Differenzdruck", "hPa")]
		[Description("> 0.0")]
		public double? MinimalerDifferenzdruck { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(4, "Maximaler Differenzdruck", "hPa")]
		[Description("> 0.0")]
		public double? MaximalerDifferenzdruck { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(5, "Druckmessbereich von", "hPa")]
		[Description("≥ 0.0")]
		public double? DruckmessbereichVon { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(6, "Druckmessbereich bis", "hPa")]
		[Description("≥ 0.0")]
		public double? DruckmessbereichBis { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(7, "Minimale Fließgeschwindigkeit (bezogen auf lfd. Nr. 3)", "m/s")]
		public double? MinimaleFließgeschwindigkeit { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(8, "Maximale Fließgeschwindigkeit (bezogen auf lfd. Nr. 4)", "m/s")]
		public double? MaximaleFließgeschwindigkeit { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(9, "Minimaler Durchfluss", "m³/h")]
		public double? MinimalerDurchfluss { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(10, "Maximaler Durchfluss", "m³/h")]
		public double? MaximalerDurchfluss { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(11, "Messanzeige")]
		[Description("siehe Tabelle 6 Nicht mehr verwenden")]
		public int? Messanzeige { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(12, "Index der Einbaulage")]
		[Description("siehe Tabelle 7")]
		public int? IndexDerEinbaulage { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(13, "Messwertausgang")]
		[Description("z.B. Rechteckfrequenz 0/5 VDC, Stromausgang (4…20) mA")]
		public string Messwertausgang { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(14, "Beschreibung der Messanzeige")]
		public string BeschreibungDerMessanzeige { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(15, "Messeinheit der Messanzeige")]
		[Description("z.B. °C, l/s, m³/h, kW, hPa, MPa")]
		public string MesseinheitDerMessanzeige { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(16, "Einstellung G (alphanumerisch)")]
		[Description("z.B. offen, Werkseinstellung")]
		public string EinstellungGAlphanumerisch { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(17, "Einstellung G (numerisch)")]
		public double? EinstellungGNumerisch { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(18, "Schrittweite der Einstellung G")]
		public double? SchrittweiteDerEinstellungG { get; set; }
		#endregion Satzdaten 
	}
}
