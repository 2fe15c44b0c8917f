/*
 * Declares record 710.51 of sheet 2, made of a link into record type 900, a multiplier per fitting
 * or assembly, and a Kennung flag. All record metadata sits in attributes. VdiRecord names 710.05
 * as the parent code, which is the code ZubehörAlsF declares, matching the ParentRecord property's
 * type.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.Exceptions;
using Talrovel.VDI3805.Records.RecordLinks;
using Talrovel.VDI3805.Exceptions;
using System.Runtime.CompilerServices;

namespace Talrovel.VDI3805.Blatt02.Records
{
    [VdiRecord(2, "710.51", "Querverweis Zubehör (710.51)", "710.05")]
    public class QuerverweisZubehör : Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public ZubehörAlsF ParentRecord
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The setter is private, so outside code can read this link to a 900 record but cannot
        /// replace it.
        /// </summary>
        [VdiDisplayName(3, "Index auf Satzart 900 (Zubehör)")]
        [Description("1 bis 2147483647")]
        [Category("Satzdaten")]
        public RecordLink Index900
        {
            get;
            private set;
        }

        /// <summary>
        /// Nullable, so an absent multiplier reads as null rather than 0.
        /// </summary>
        [Description("1 bis 2147483647")]
        [VdiDisplayName(4, "Multiplikator je Armatur bzw. Baugruppe")]
        [Category("Satzdaten")]
        public double? Multiplikator
        {
            get;
            set;
        }

        /// <summary>
        /// Free text: the description allows o (optional) or f (fest), but the auto-property checks
        /// neither value nor length.
        /// </summary>
        [Description("o=optional; f=fest")]
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Kennung")]
        public string Kennung
        {
            get;
            set;
        }

        protected override void InitializeProperties()
        {
        }
    }
}
