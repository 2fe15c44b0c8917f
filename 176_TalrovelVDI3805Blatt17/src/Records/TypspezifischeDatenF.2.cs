/*
 * Describes record type 710.06, the water meter data of a VentilGrunddaten parent, through
 * nineteen nullable or string properties numbered 3 to 21 in VdiDisplayName. Several coded fields
 * are plain int? values whose allowed codes appear only in their Description text. Units differ
 * between fields, so values must be converted before they are compared.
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
	/// 710.06 - Daten F / Mengenzähler
	/// </summary>
	[VdiRecord(17, "710.06", "Daten F / Mengenzähler (710.06)", "700", false, false)]
	public class TypspezifischeDatenF : Vdi3805RecordIndexed
	{
		[Browsable(false)]
		public VentilGrunddaten ParentRecord
		{
			get { return Record_0 as VentilGrunddaten; }
		}
		#region Eigenschaften

		[VdiDisplayName(3, "Nenngröße Wasserzähler Qn", "m³/h", false)]
		[Category("Satzdaten")]
		public double? NenngrößeWasserzähler
		{	get; set; }

		[VdiDisplayName(4, "Druckverlust bei Qn", "bar", false)]
		[Category("Satzdaten")]
		public double? Druckverlust
		{	get; set; }
		
		/// <summary>
		/// Qmin and Qmax are given in m³/h, while Trenngrenze and Anlaufwert below use l/h; for
		/// example, a Qmin of 0.05 m³/h equals 50 l/h.
		/// </summary>
		[VdiDisplayName(5, "min. Durchfluss Qmin", "m³/h", false)]
		[Category("Satzdaten")]
		public double? MinDruchfluss
		{	get; set; }
		[VdiDisplayName(6, "max. Durchfluss Qmax", "m³/h", false)]
		[Category("Satzdaten")]
		public double? MaxDruchfluss
		{	get; set; }
		[VdiDisplayName(7, "Trenngrenze", "l/h", false)]
		[Category("Satzdaten")]
		public double? Trenngrenze
		{	get; set; }
		[VdiDisplayName(8, "Anlaufwert", "l/h", false)]
		[Category("Satzdaten")]
		public double? Anlaufwert
		{	get; set; }
		[VdiDisplayName(9, "Messprinzip", false)]
		[Description("z.B. Flügelrad, Woltman, Trocken-Nassläufer")]
		[Category("Satzdaten")]
		public string Messprinzip
		{	get; set; }
		/// <summary>
		/// The setter accepts any int, so codes other than 1 and 2 are not rejected by this
		/// property.
		/// </summary>
		[VdiDisplayName(10, "Einsatzbereich", false)]
		[Description("1=Kaltwasser; 2=Warmwasser")]
		[Category("Satzdaten")]
		public int? Einsatzbereich
		{	get; set; }
		/// <summary>
		/// These codes differ from the Einbaulage of 710.03, which refers to Tabelle 2 instead; 999
		/// marks other positions here, as it does in Gerätetyp.
		/// </summary>
		[VdiDisplayName(11, "Einbaulage", false)]
		[Description("1=beliebig; 2=waagerecht; 3=senkrecht; 4=Fallrohr; 5=Steigrohr; 6=schräg; 7=waagerecht oder senkrecht; 999=Sonstige")]
		[Category("Satzdaten")]
		public int? Einbaulage
		{	get; set; }
		[VdiDisplayName(12, "Gerätetyp", false)]
		[Description("1=Komplett; 2=Split; 999=Sonstige")]
		[Category("Satzdaten")]
		public int? Gerätetyp
		{	get; set; }
		[VdiDisplayName(13, "Gehäuseart", false)]
		[Description("1=frei verlegt; 2=Wandeinbau (unter Putz)")]
		[Category("Satzdaten")]
		public int? Gehäuseart
		{	get; set; }
		[VdiDisplayName(14, "Metrologische Klasse(n)", false)]
		[Description("z.B. A, B, A/B, C/D usw.")]
		[Category("Satzdaten")]
		public string MetrologischeKlassen
		{	get; set; }
		/// <summary>
		/// This field and the next three are marked as no longer to be used, yet they stay readable
		/// and writable like the others.
		/// </summary>
		[VdiDisplayName(15, "Anzeigebereich von", "m³", false)]
		[Description("Anmerkung: nicht mehr verwenden.")]
		[Category("Satzdaten")]
		public double? AnzeigebereichVon
		{	get; set; }
		[VdiDisplayName(16, "Anzeigebereich bis", "m³", false)]
		[Description("Anmerkung: nicht mehr verwenden.")]
		[Category("Satzdaten")]
		public double? AnzeigebereichBis
		{	get; set; }
		[VdiDisplayName(17, "Baulänge", "mm", false)]
		[Description("Anmerkung: nicht mehr verwenden.")]
		[Category("Satzdaten")]
		public double? Baulänge
		{	get; set; }
		[VdiDisplayName(18, "Anschluss", false)]
		[Description("Anmerkung: nicht mehr verwenden.")]
		[Category("Satzdaten")]
		public string Anschluss
		{	get; set; }
		[VdiDisplayName(19, "maximale messbare Leistung", "kW", false)]
		[Category("Satzdaten")]
		public double? MaximaleMessbareLeistung
		{	get; set; }
		/// <summary>
		/// The minimum display value is in litres and the maximum in cubic metres, so a minimum of
		/// 0.1 l is 0.0001 m³.
		/// </summary>
		[VdiDisplayName(20, "minimaler Anzeigewert (-bereich)", "l", false)]
		[Category("Satzdaten")]
		public double? MinimalerAnzeigewert
		{	get; set; }
		[VdiDisplayName(21, "maximaler Anzeigewert (-bereich)", "m³", false)]
		[Category("Satzdaten")]
		public double? MaximalerAnzeigewert
		{	get; set; }
		#endregion
	}
}
