/*
 * Specialises the geometry cross-reference record by adding a link to a type-specific data record.
 * Blatt02TgaNummer filters and sorts its candidate geometries by this link.
 */
#nullable enable

using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt02.Records
{
	[VdiRecord(2, "720", "Querverweis Geometrie", "700", true)]
	public class Blatt02QuerverweisGeometrie : QuerverweisGeometrie
	{
		public Blatt02QuerverweisGeometrie(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
		{
		}

		protected override void InitializeProperties()
		{
			// The link is created before the base initialization runs. The property's null!
			// initializer means it is null until this method has executed.
			Index710_01 = new RecordLink("710.01", this, "700");

			base.InitializeProperties();
		}

		/// <summary>
		/// An unset index on this link marks the geometry as generic; a set index ties it to one
		/// type-specific data A record.
		/// </summary>
		[VdiDisplayName(18, "Typspezifische Daten A")]
		[Category("Satzdaten")]
        public RecordLink Index710_01 { get; private set; } = null!;
	}
}
