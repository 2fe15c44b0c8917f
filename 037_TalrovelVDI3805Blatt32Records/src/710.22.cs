/*
 * Maps record type 710.22, an accessory chosen for an upstream component by pipe material and
 * size. It links to record type 900 and carries a quantity multiplier, an optional/fixed flag and
 * a rounding step. The pipe material code is stored as raw text in a hidden field and shown
 * through an enum-typed wrapper property.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt32.Records
{
    /// <summary>
    /// 710.22 Vorschaltkomponenten-Zubehör als f(DN, Rohr usw.)
    /// Abschnitt V.4.2
    /// </summary>
    [VdiRecord(32, "710.22", "Vorschaltkomponenten-Zubehör als f(DN, Rohr usw.) (710.22)", "710.02", false, false)]
    public class VorschaltkomponentenZubehör : Vdi3805RecordIndexed
    {
        public VorschaltkomponentenZubehör(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        protected override void InitializeProperties()
        {
            Index900 = new RecordLink("900", this);
            base.InitializeProperties();
        }

        [Browsable(false)]
        public new Vorschaltkomponenten ParentRecord
        {
            get
            {
                return base.ParentRecord as Vorschaltkomponenten;
            }
        }

        /// <summary>
        /// Raw text of field 3, hidden from the grid; the enum property below reads and writes it.
        /// </summary>
        [VdiDisplayName(3, "Kennung Rohrmaterial", false)]
        [Browsable(false)]
        public string KennungRohrmaterial { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [DisplayName("03 - KennungRohrmaterial")]
        [Description("siehe Tabelle 1")]
        public Blatt32.KennungRohrmaterial KennungRohrmaterialEnum
        {
            // Parses the raw text on every read. Enum.Parse throws when the text is null or
            // matches no member name or number of KennungRohrmaterial, so an unset or unknown code
            // makes this getter fail.
            get { return (Blatt32.KennungRohrmaterial)Enum.Parse(typeof(Blatt32.KennungRohrmaterial), KennungRohrmaterial); }
            // Writes the numeric code of Tabelle 1, not the member name.
            set { KennungRohrmaterial = ((int)value).ToString(); }
        }

        [VdiDisplayName(4, "Bezeichnung Rohrmaterial", false)]
        [Category("Satzdaten")]
        public string BezeichnungRohrmaterial { get; set; }

        [VdiDisplayName(5, "Außendurchmesser (mm)")]
        [Category("Satzdaten")]
        public double Außendurchmesser { get; set; }

        [VdiDisplayName(6, "Wanddicke (mm)")]
        [Category("Satzdaten")]
        public double Wanddicke { get; set; }

        [VdiDisplayName(7, "Index auf Satzart 900 (Zubehör)")]
        [Category("Satzdaten")]
        public RecordLink Index900 { get; private set; }

        [VdiDisplayName(8, "Multiplikator je Armatur bzw. Baugruppe")]
        [Category("Satzdaten")]
        public double MultiplikatorJeArmaturBzwBaugruppe { get; set; }

        [VdiDisplayName(9, "Kennung")]
        [Category("Satzdaten")]
        [Description("o = optional, f = fest")]
        public string Kennung { get; set; }

        /// <summary>
        /// The value is only stored here and no rounding happens in this class; for example, a
        /// quantity of 23 with a Rundungswert of 10 rounds up to 30.
        /// </summary>
        [VdiDisplayName(10, "Rundungswert")]
        [Category("Satzdaten")]
        [Description("immer aufrunden; Rundungswert = 0,5 → 1,0; 1,5; 2,0; 2,5; ...  Rundungwert = 10 → 10; 20; 30; ...")]
        public double Rundungswert { get; set; }
    }
}
