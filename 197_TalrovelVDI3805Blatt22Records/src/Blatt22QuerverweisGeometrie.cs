/*
 * Extends the geometry cross-reference record with two record links, for record types 710.11 and
 * 710.13, each tied to "700". Both links are assigned before the base initialisation runs.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt22.Records
{
	public class Blatt22QuerverweisGeometrie : QuerverweisGeometrie
	{
		public Blatt22QuerverweisGeometrie(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
			: base(vdi3805Library, originalData, recordInformation)
		{
		}

		protected override void InitializeProperties()
		{
			Index710_11 = new RecordLink(@"710.11", this, "700");
			Index710_13 = new RecordLink(@"710.13", this, "700");

			// Runs after the links are set, so both already exist when the base setup executes.
			base.InitializeProperties();
		}
		[Category(@"Satzdaten")]
		public RecordLink Index710_11 { get; private set; }
		[Category(@"Satzdaten")]
		public RecordLink Index710_13 { get; private set; }
	}
}
