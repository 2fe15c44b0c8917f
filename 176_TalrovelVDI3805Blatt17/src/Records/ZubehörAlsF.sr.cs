/*
 * Holds one parsed record of Satzart 710.07, accessory data given per pipe: a pipe material key,
 * the outer diameter and the wall thickness. It also holds links to the connection type in Satzart
 * 300, the housing material in Satzart 400 and the surface in Satzart 450. InitializeProperties
 * creates the three link objects. The surface link is a sub-link that reaches the housing material
 * link through a delegate, so it depends on that link being set.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt17.Records
{
    /// <summary>
    /// Satzart 710.07: Zubehör als f(DN, Rohr usw.)
    /// </summary>
    [VdiRecordAttribute(17, "710.07", "Zubehör als f(DN, Rohr usw.) (710.07)", "700")]
    public class ZubehörAlsF : Vdi3805RecordIndexed
    {
        public ZubehörAlsF(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation):base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Creates the links before calling base.InitializeProperties, so all three are non-null by
        /// the time the base method runs.
        /// </summary>
        protected override void InitializeProperties()
        {
            this.IndexAnschlussartAusSatzart300 = new RecordLink("300", this, "110");
            this.IndexGehäusewerkstoffAusSatzart400 = new RecordLink("400", this, "110");
            // The lambda reads IndexGehäusewerkstoffAusSatzart400 each time it is invoked, so it
            // follows any later replacement of that property; because that link is assigned on the
            // line before, it is already non-null here.
            this.IndexOberflächeAusSatzart450 = new SubRecordLink("450", this, () => this.IndexGehäusewerkstoffAusSatzart400);
            base.InitializeProperties();
        }

        [System.ComponentModel.Browsable(false)]
        public VentilGrunddaten ParentRecord => base.ParentRecord as VentilGrunddaten;


        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(3, @"Kennung Rohrmaterial")]
        [System.ComponentModel.Description("siehe Tabelle 4")]
        public string KennungRohrmaterial
        {
            get;
            set;
        }

        /// <summary>
        /// Its description refers back to field 3 of this same Satzart and says it is no longer to
        /// be used.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(4, @"Bezeichnung Rohrmaterial")]
        [System.ComponentModel.Description("bezieht sich auf Satzart 710.07, lfd. Nr. 3 Anmerkung:  Nicht mehr verwenden.")]
        public string BezeichnungRohrmaterial
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(5, @"Außendurchmesser Rohr", @"mm")]
        [System.ComponentModel.Description("> 0")]
        public double? AußendurchmesserRohr
        {
            get;
            set;
        }

        /// <summary>
        /// The thickness must be above 0 and below the outer radius. With AußendurchmesserRohr at
        /// 20 mm the radius is 10 mm, so a 2 mm wall fits and a 10 mm wall does not.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(6, @"Rohrwanddicke", @"mm")]
        [System.ComponentModel.Description("> 0 < Außenradius Rohr")]
        public double? Rohrwanddicke
        {
            get;
            set;
        }

        /// <summary>
        /// Held as a link object rather than a plain number; the description allows empty or 1 to
        /// 999.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(7, @"Index Anschlussart aus Satzart 300")]
        [System.ComponentModel.Description("leer oder 1 bis 999")]
        public RecordLink IndexAnschlussartAusSatzart300
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(8, @"Index Gehäusewerkstoff aus Satzart 400")]
        [System.ComponentModel.Description("leer oder 1 bis 999")]
        public RecordLink IndexGehäusewerkstoffAusSatzart400
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(9, @"Index Oberfläche aus Satzart 450")]
        [System.ComponentModel.Description("leer oder 1 bis 999")]
        public SubRecordLink IndexOberflächeAusSatzart450
        {
            get;
            set;
        }
    }
}
