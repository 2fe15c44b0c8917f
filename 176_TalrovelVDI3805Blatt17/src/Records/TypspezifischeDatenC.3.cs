/*
 * Holds the setpoint data of record type 710.03 as optional values that belong to a
 * VentilGrunddaten parent. The VdiRecord attribute declares the record to the framework. Every
 * data property is nullable or a string, so an absent field stays null instead of turning into
 * zero. The VdiDisplayName numbers run from 3 to 10 in declaration order.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Conversation;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt17.Records
{
	/// <summary lang="de">
	/// 710.03 - Daten C / Sollwerte
	/// </summary>
	[VdiRecord(17, "710.03", "Daten C / Sollwerte (710.03)", "700", false, false) ]
	public class TypspezifischeDatenC : Vdi3805RecordIndexed
	{
		/// <summary>
		/// Hidden from property grids. The as-cast yields null when Record_0 is null or of another
		/// type, so callers must check the result before use.
		/// </summary>
		[Browsable(false)]
		public VentilGrunddaten ParentRecord
		{
			get { return Record_0 as VentilGrunddaten; }
		}

		#region Eigenschaften
		[VdiDisplayName(3, "Massenstrom", "kg/h", false)]
		[Description("nicht linearer Bereich der Kennlinie")]
		[Category("Satzdaten")]
		public double? Massenstrom
		{	get; set; }

		[VdiDisplayName(4, "Differenzdruck", "hPa", false)]
		[Description("Nicht linearer Bereich der Kennlinie, dp (Ventil) ist")]
		[Category("Satzdaten")]
		public double? Differenzdruck
		{	get; set; }

		/// <summary>
		/// The int? keeps the cases in the description apart: null means continuous adjustment and
		/// 0 means the last setting, which a plain int could not distinguish.
		/// </summary>
		[VdiDisplayName(5, "Zahl der Schritte der Einstellung", false)]
		[Description("bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung")]
		[Category("Satzdaten")]
		public int? SchritteEinstellung
		{	get; set; }
		[VdiDisplayName(6, "Volumenstrom (V)", "m³/h", false)]
		[Description("0,001 bis 999999")]
		[Category("Satzdaten")]
		public double? Volumenstrom
		{	get; set; }
		[VdiDisplayName(7, "Einstellung E (alphanumerisch)", false)]
		[Description("z.B. offen, N")]
		[Category("Satzdaten")]
		public string EinstellungE
		{	get; set; }
		[VdiDisplayName(8, "Öffnungsdrücke (po)", "hPa", false)]
		[Description("in Abhängigkeit der Durchflussrichtung")]
		[Category("Satzdaten")]
		public double? Öffnungsdrücke
		{	get; set; }
		[VdiDisplayName(9, "mit Schließfeder", false)]
		[Description("1 = ja; 2 = nein")]
		[Category("Satzdaten")]
		public int? Schließfeder
		{	get; set; }
		[VdiDisplayName(10, "Einbaulage", false)]
		[Description("1 bis 999 (siehe Tabelle 2 - VDI 3805 Blatt 17)")]
		[Category("Satzdaten")]
		public int? Einbaulage
		{	get; set; }
		#endregion
	}
}
