/*
 * Extends the Blatt01 geometry cross-reference for Blatt 40 with three record links to types
 * 710.01, 710.02 and 710.03. Blatt40TgaNummer resolves these same type strings to Fettabscheider,
 * Leichtflüssigkeitsabscheider and Schlammfang.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt40.Records
{
    [VdiRecord(40, "720", "Querverweis Geometrie (720)", "700", true)]
    public class Blatt40QuerverweisGeometrie : Talrovel.VDI3805.Blatt01.QuerverweisGeometrie
    {
        public Blatt40QuerverweisGeometrie(Vdi3805Library vdi3805Library, string originalData,
        VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation) { }

        /// <summary>
        /// Creates the links before calling the base initialization, so they are already set when
        /// the inherited setup runs. Each link is bound to this record and to one target type
        /// string.
        /// </summary>
        protected override void InitializeProperties()
        {
            Index710_01 = new RecordLink("710.01", this);
            Index710_02 = new RecordLink("710.02", this);
            Index710_03 = new RecordLink("710.03", this);

            base.InitializeProperties();
        }

        [Category("Satzdaten"),
        VdiDisplayName(18, "Indexzeiger auf Satzart 710.01")]
        public RecordLink Index710_01 { get; private set; }

        [Category("Satzdaten"),
        VdiDisplayName(19, "Indexzeiger auf Satzart 710.02")]
        public RecordLink Index710_02 { get; private set; }

        [Category("Satzdaten"),
        VdiDisplayName(20, "Indexzeiger auf Satzart 710.03")]
        public RecordLink Index710_03 { get; private set; }
    }
}
