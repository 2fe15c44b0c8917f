/*
 * Holds record 710.05, accessory data given as a function of pipe material, connection type, body
 * material, surface and pipe dimensions. Initialization rejects any other record type. The three
 * index fields link to records of types 300, 400 and 450. A private helper looks up the link
 * collection of a 110 record through the parent file.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using Talrovel.VW.Attributes;
using System;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt02.Records
{
    [VdiRecord(2, "710.05", "Zubehör als f(DN, Rohr usw.) (710.05)", "700", false, false)]
    public class ZubehörAlsF : Vdi3805RecordIndexed
    {
        protected override void InitializeProperties()
        {
            // Same ordinal check as in the 710.51 record: any mismatch throws an
            // InvalidCastException that carries the type name and the given Satzart.
            if (this.Satzart_ != "710.05")
            {
                throw new InvalidCastException("\"" + this.GetType().FullName + "\": Satzart \"" + this.Satzart_ + "\" hier nicht zulässig!");
            }
        }

        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord => null;

        [VdiDisplayName(3, "Kennung Rohrmaterial")]
        [Description("siehe Tabelle 3")]
        [Category("Satzdaten")]
        public string KennungRohrmaterial { get; set; }

        /// <summary>
        /// The description ties this name to the third field of record 710.10.
        /// </summary>
        [VdiDisplayName(4, "Bezeichnung Rohrmaterial", true)]
        [Description("bezieht sich auf Satzart 710.10, lfd. Nr. 3")]
        [Category("Satzdaten")]
        public string BezeichnungRohrmaterial { get; set; }

        /// <summary>
        /// Like Index400 and Index450, this link may be empty or point to an index from 1 to 999,
        /// and its setter is private.
        /// </summary>
        [VdiDisplayName(5, "Index Anschlussart aus Satzart 300")]
        [Description("leer oder 1 bis 999")]
        [Category("Satzdaten")]
        public RecordLink Index300 { get; private set; }

        [VdiDisplayName(6, "Index Gehäusewerkstoff aus Satzart 400")]
        [Description("leer oder 1 bis 999")]
        [Category("Satzdaten")]
        public RecordLink Index400 { get; private set; }

        [VdiDisplayName(7, "Index Oberfläche aus Satzart 450")]
        [Description("leer oder 1 bis 999")]
        [Category("Satzdaten")]
        public RecordLink Index450 { get; private set; }

        [VdiDisplayName(8, "Außendurchmesser Rohr", "mm")]
        [Description("1 bis 999 999")]
        [Category("Satzdaten")]
        public double? AußendruchmesserRohr { get; set; }

        /// <summary>
        /// Wall thickness accepts fractions down to 0.01 mm, while the outer diameter starts at 1
        /// mm.
        /// </summary>
        [VdiDisplayName(9, "Rohrwanddicke", "mm")]
        [Description("0,01 bis 99 999")]
        [Category("Satzdaten")]
        public double? Rohrwanddicke { get; set; }

        /// <summary>
        /// Resolves only when Tag holds a DataSource. The value of Vdi3805Supporting.LfdNr for that
        /// source goes into a tag built for record 110 with "RecordLinks" and "Sch", and the parent
        /// file's indexer returns that entry. Any other Tag yields null.
        /// </summary>
        private RecordLink GetRecordLink()
        {
            if (this.Tag is DataSource ds) return this.ParentFile[Vdi3805RecordCommands.FormatSatzTag("110", Vdi3805Supporting.LfdNr(ds), "RecordLinks", "Sch")];

            return null;
        }
    }
}
