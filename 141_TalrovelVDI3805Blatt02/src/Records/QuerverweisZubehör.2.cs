/*
 * Models record 710.51, a cross-reference from an accessory record to a type 900 accessory, with a
 * multiplier and a fixed/optional flag. Initialization rejects any other record type. The parent
 * is read from BaseData as a ZubehörAlsF.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt02.Records
{
    [VdiRecord(2, "710.51", "Zubehörvektor (710.51)", "710.05", false, false)]
    public class QuerverweisZubehör : Vdi3805RecordIndexed
    {
        protected override void InitializeProperties()
        {
            // Ordinal, case-sensitive comparison: a record tagged "710.05" or " 710.51" is
            // rejected with an InvalidCastException naming this type and the given Satzart.
            if (this.Satzart_ != "710.51")
            {
                throw new InvalidCastException("\"" + this.GetType().FullName + "\": Satzart \"" + this.Satzart_ + "\" hier nicht zulässig!");
            }
        }

        [Browsable(false)]
        public ZubehörAlsF ParentRecord => this.BaseData as ZubehörAlsF;

        [VdiDisplayName(3, "Index auf Satzart 900 (Zubehör)")]
        [Description("1 bis 2147483647")]
        [Category("Satzdaten")]
        public RecordLink Index900 { get; private set; }

        [VdiDisplayName(4, "Multiplikator je Armatur bzw. Baugruppe")]
        [Description("0 bis 10000")]
        [Category("Satzdaten")]
        public double? Multiplikator { get; set; }

        [VdiDisplayName(5, "Kennung")]
        [Description("o=optional; f=fest")]
        [Category("Satzdaten")]
        public string Kennung { get; set; }
    }
}
