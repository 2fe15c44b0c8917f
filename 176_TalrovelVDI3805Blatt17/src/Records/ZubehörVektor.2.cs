/*
 * Represents record 710.71, one entry of an accessory vector under a ZubehörAlsF record. Each
 * entry holds a link to an accessory record of type 900, a multiplier per fitting or assembly, and
 * a code marking the accessory as optional or fixed. The VdiRecord attribute gives "710.07" as the
 * parent code, which matches ZubehörAlsF, and ParentRecord fetches that parent through the generic
 * base lookup. The link is stored through GetRecordLink under its property name; the other two
 * fields are stored as keyed items.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt17.Records
{
    [VdiRecord(17, "710.71", "Zubehörvektor (710.71)", "710.07", false, false)]
    public class ZubehörVektor : Vdi3805RecordIndexed
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeProperties()
        {
            base.InitializeProperties();
        }

        [Browsable(false)]
        public ZubehörAlsF ParentRecord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ParentRecord<ZubehörAlsF>();
            }
        }

        /// <summary>
        /// Allowed range runs from 1 up to int.MaxValue. The setter is private, so only this class
        /// can replace the link.
        /// </summary>
        [VdiDisplayName(3, "Index auf Satzart 900 (Zubehör)", false)]
        [Category("Satzdaten")]
        [Description("1 bis 2147483647")]
        public RecordLink Index900
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetRecordLink("Index900");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                SetRecordLink("Index900", value);
            }
        }

        /// <summary>
        /// Although the range is whole numbers up to int.MaxValue, the multiplier is stored as a
        /// double, so 2 reads back as 2.0.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Multiplikator je Armatur bzw. Baugruppe", false)]
        [Description("1 bis 2147483647")]
        public double? Multiplikator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetItemDouble("33020432-33340");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemDouble("33020432-33340", value);
            }
        }

        /// <summary>
        /// Stored as free text; no code here restricts it to the two letters the description names.
        /// </summary>
        [Category("Satzdaten")]
        [Description("o=optional; f=fest")]
        [VdiDisplayName(5, "Kennung", false)]
        public string Kennung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetItemString("33030432-33354");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItemString("33030432-33354", value);
            }
        }
    }
}
