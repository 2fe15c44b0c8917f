/*
 * Links an accessory record to its parent accessory-vector record. It adds a multiplier per
 * fitting or assembly and a fixed-or-optional marker.
 */
#nullable enable

using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt02.Records
{
	[VdiRecord(2, "710.51", "Zubehörvektor (710.51)", "710.05")]
	public class QuerverweisZubehör : Vdi3805RecordIndexed
	{
		public QuerverweisZubehör(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
		{
		}

		protected override void InitializeProperties()
		{
			// The accessory link is created before base initialization, so it exists by the time
			// that step runs. Until then the property is null, as set by its null! initializer.
			Index900 = new RecordLink("900", this);

			base.InitializeProperties();
		}

		/// <summary>
		/// Typed parent access; null if the parent is not a ZubehörAlsF.
		/// </summary>
		[Browsable(false)]
		public new ZubehörAlsF? ParentRecord
		{
			get => base.ParentRecord as ZubehörAlsF;
		}

		[VdiDisplayName(3, "Index auf Satzart 900 (Zubehör)")]
		[Category("Satzdaten")]
		[Description("1 bis 2147483647")]
		public RecordLink Index900 { get; private set; } = null!;

		/// <summary>
		/// The range 0–10000 is documented only and not checked here. A double allows fractional
		/// quantities.
		/// </summary>
		[VdiDisplayName(4, "Multiplikator je Armatur bzw. Baugruppe")]
		[Category("Satzdaten")]
		[Description("0 bis 10000")]
		public double? Multiplikator { get; set; }

		/// <summary>
		/// Expected to be "o" or "f". Any other string is kept as is, since nothing validates it.
		/// </summary>
		[VdiDisplayName(5, "Kennung")]
		[Category("Satzdaten")]
		[Description("o=optional; f=fest")]
		public string? Kennung { get; set; }
	}
}
