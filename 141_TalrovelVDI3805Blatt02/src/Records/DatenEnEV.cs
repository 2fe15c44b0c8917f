/*
 * Models the EnEV data record 710.06 of sheet 2. The record is an indexed record whose fields are
 * read through typed properties, and its parent is read back as an ArmaturenGrunddaten. Its one
 * override builds the link to record type 160 while the properties are set up.
 */
using System.ComponentModel;

using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt02.Records
{
	[VdiRecord(2, "710.06", "Daten EnEV (710.06)", "700")]
	public class DatenEnEV : Vdi3805RecordIndexed
	{
		public DatenEnEV(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation) { }
		protected override void InitializeProperties()
		{
			// The link is made before the base initialization runs. Its setter is private, so only
			// this class assigns it.
			Index160 = new RecordLink("160", this, "110");
			base.InitializeProperties();
		}

		[Browsable(false)]
		public ArmaturenGrunddaten ParentRecord => base.ParentRecord as ArmaturenGrunddaten;

		#region Satzdaten 

		[Category("Satzdaten")]
		[VdiDisplayName(3, "Index auf Satzart 160 (Antriebe)")]
		[Description("leer, oder 1 bis 999")]
		public RecordLink Index160 { get; private set; }

		[Category("Satzdaten")]
		[VdiDisplayName(4, "Xp", "K")]
		[Description("≥ 0 ≤ 3")]
		public string Xp { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(5, "qce", "kWh/m2·a")]
		[Description("≥ 1 ≤ 999 999 Aufwand nach DIN 4701-10")]
		public double? Qce { get; set; }
		#endregion Satzdaten 
	}
}
