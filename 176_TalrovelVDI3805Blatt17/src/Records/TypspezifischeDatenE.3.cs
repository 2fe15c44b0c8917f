/*
 * Carries record type 710.05, setpoints tied to a VentilGrunddaten parent, as nullable properties
 * grouped under the Satzdaten category.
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
	/// 710.05 - Daten E / Sollwerte (Q)
	/// </summary>
	[VdiRecord(17, "710.05", "Daten E / Sollwerte (Q) (710.05)", "700", false, false)]
	public class TypspezifischeDatenE : Vdi3805RecordIndexed
	{
		[Browsable(false)]
		public VentilGrunddaten ParentRecord
		{
			get { return Record_0 as VentilGrunddaten; }
		}
		#region Eigenschaften

		[VdiDisplayName(3, "Ausgangsseitiger Druck", "bar", false)]
		[Category("Satzdaten")]
		public double? AusgangsseitigerDruck
		{	get; set; }

		[VdiDisplayName(4, "Einstellungen numerisch", false)]
		[Category("Satzdaten")]
		public double? EinstellungNumerisch
		{	get; set; }

		/// <summary>
		/// Nullable so that an empty field (continuous adjustment) stays distinct from 0 (last
		/// setting); unlike SchritteEinstellung in 710.03 it is typed double.
		/// </summary>
		[VdiDisplayName(5, "Zahl der Schritte", false)]
		[Description("bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung")]
		[Category("Satzdaten")]
		public double? Schritte
		{	get; set; }
		/// <summary>
		/// The unit here is l/h, whereas MinDurchfluss in 710.04 uses m³/h: 0.5 m³/h in that record
		/// equals 500 l/h here.
		/// </summary>
		[VdiDisplayName(6, "min. Durchfluss", "l/h", false)]
		[Description("mindestens notwendiger eingangsseitiger Massenstrom")]
		[Category("Satzdaten")]
		public double? MinDurchfluss
		{	get; set; }
		#endregion
	}
}
