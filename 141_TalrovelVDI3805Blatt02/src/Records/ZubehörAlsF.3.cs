/*
 * Represents record 710.05 of sheet 2, a child of record type 700 and the parent code named by
 * QuerverweisZubehör's 710.51 record. It combines a pipe material code and name, three links into
 * record types 300, 400 and 450 for connection type, housing material and surface, and the pipe's
 * outer diameter and wall thickness at positions 8 and 9.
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
    [VdiRecord(2, "710.05", "Zubehör als f(DN, Rohr usw.) (710.05)", "700")]
    public class ZubehörAlsF : Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord
        {
            get
            {
                return null;
            }
        }

        [VdiDisplayName(3, "Kennung Rohrmaterial")]
        [Description("siehe Hinweis VDI 3805 Blatt 17")]
        [Category("Satzdaten")]
        public string KennungRohrmaterial { get; set; }

        /// <summary>
        /// This is the only property in these records that passes the extra true argument to
        /// VdiDisplayName.
        /// </summary>
        [VdiDisplayName(4, "Bezeichnung Rohrmaterial", true)]
        [Category("Satzdaten")]
        public string BezeichnungRohrmaterial { get; set; }

        /// <summary>
        /// Like Index400 and Index450, this link has a private setter, so callers can read it but
        /// cannot assign it.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Index Anschlussart aus Satzart 300")]
        public RecordLink Index300
        {
            get;
            private set;
        }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Index Gehäusewerkstoff aus Satzart 400")]
        public RecordLink Index400
        {
            get;
            private set;
        }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Index Oberfläche aus Satzart 450")]
        public RecordLink Index450
        {
            get;
            private set;
        }

        protected override void InitializeProperties()
        {
        }

        /// <summary>
        /// The pipe geometry values are nullable, so a missing diameter or wall thickness reads as
        /// null, not 0.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Außendurchmesser Rohr")]
        public double? AußendruchmesserRohr
        {
            get; set;
        }

        [Category("Satzdaten")]
        [VdiDisplayName(9, "Rohrwanddicke")]
        public double? Rohrwanddicke
        {
            get; set;
        }
    }
}
