/*
 * Extends the common geometry cross-reference (720) with links into the pipe and fitting records
 * of part 29, and is flagged as a computer-generated record.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt29.Records
{
    [VdiRecord(29, "720", "Querverweis Geometrie", "700")]
    public class Blatt29QuerverweisGeometrie : Blatt01.QuerverweisGeometrie
    {
        public Blatt29QuerverweisGeometrie(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten"), VdiDisplayName(18, "Querschnittsbezogene Rohrdaten")]
        public RecordLink Index710_01 { get; private set; }

        [Category("Satzdaten"), VdiDisplayName(19, "Längenbezogene Rohrdaten")]
        public RecordLink Index710_11 { get; private set; }

        [Category("Satzdaten"), VdiDisplayName(20, "Abmessungsbezogene Formstückdaten")]
        public RecordLink Index710_02 { get; private set; }

        protected override void InitializeProperties()
        {
            // The 710.11 link is a sub-link of the 710.01 link, so it can only resolve once
            // Index710_01 points at a cross-section record. The lambda reads Index710_01 when it
            // is called, not when it is built.
            Index710_01 = new RecordLink("710.01", this, "700");
            Index710_11 = new SubRecordLink("710.11", this, () => Index710_01);
            Index710_02 = new RecordLink("710.02", this, "700");

            base.InitializeProperties();
        }
    }
}
