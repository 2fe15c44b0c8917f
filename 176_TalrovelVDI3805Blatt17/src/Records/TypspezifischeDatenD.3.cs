/*
 * Maps record type 710.04, the response and inlet pressure data of a VentilGrunddaten parent, onto
 * nullable properties plus two RecordLink fields. InitializeProperties first runs the base setup
 * and then creates both links. Their setters are private, so within this class the links are
 * assigned only there.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Conversation;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt17.Records
{
	/// <summary lang="de">
	/// 710.04 - Daten D / Ansprechdruck, Eingangsdruck
	/// </summary>
	[VdiRecord(17, "710.04", "Daten D / Ansprechdruck, Eingangsdruck (710.04)", "700", false, false)]
	public class TypspezifischeDatenD : Vdi3805RecordIndexed
	{
		[Browsable(false)]
		public VentilGrunddaten ParentRecord
		{
			get { return Record_0 as VentilGrunddaten; }
		}

		protected override void InitializeProperties()
		{
			// Runs the inherited setup before the links are created; dropping this call would skip
			// whatever the base class initializes.
			base.InitializeProperties();
			Index160 = new RecordLink(0);
			Index160_1 = new RecordLink(0);
		}

		#region Eigenschaften
		[VdiDisplayName(3, "Ansprechdruck", "bar", false)]
		[Description("für Ausführung der Trennstellung, entsprechend der Gebäudehöhe")]
		[Category("Satzdaten")]
		public double? Ansprechdruck
		{	get; set; }

		[VdiDisplayName(4, "min. Eingangsdruck", "bar", false)]
		[Category("Satzdaten")]
		public double? MinEingangsdruck
		{	get; set; }
		[VdiDisplayName(5, "min. Durchfluss", "m³/h", false)]
		[Category("Satzdaten")]
		public double? MinDurchfluss
		{	get; set; }
		[VdiDisplayName(6, "max. Durchfluss", "m³/h", false)]
		[Category("Satzdaten")]
		public double? MaxDurchfluss
		{	get; set; }
		[VdiDisplayName(7, "Index Antriebe aus Satzart 160", false)]
		[Description("1 bis 999")]
		[Category("Satzdaten")]
		public RecordLink Index160
		{	get; 
			private set; }
		/// <summary>
		/// The allowed range 1 to 2147483647 is the full positive range of Int32, far wider than
		/// the 1 to 999 allowed for Index160.
		/// </summary>
		[VdiDisplayName(8, "Index Querverweis Zubehör aus Satzart 160.01", false)]
		[Description("1 bis 2147483647")]
		[Category("Satzdaten")]
		public RecordLink Index160_1
		{	get; 
			private set; }
		#endregion
	}
}
