/*
 * Holds the fields of record 710.06 as an indexed record under an ArmaturenGrunddaten parent.
 * These fields are a link to a type 160 record, Xp kept as text, and an optional qce value.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records.RecordLinks;
using System;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt02.Records
{
    [VdiRecord(2, "710.06", "Daten EnEV (710.06)", "700")]
    public class DatenEnEV : Talrovel.VDI3805.Records.Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord => Parent as ArmaturenGrunddaten;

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

        /// <summary>
        /// Creates the link with this record as its owner and "160" as its target type. Index160
        /// has a private setter, so this override is the only place it is assigned.
        /// </summary>
        protected override void InitializeProperties()
        {
            this.Index160 = new RecordLink(this, "160");
        }
    }
}
