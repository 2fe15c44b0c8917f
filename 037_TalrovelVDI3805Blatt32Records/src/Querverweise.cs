/*
 * Maps record type 710.07, the cross-reference set of a manifold, whose fields name the component,
 * the guideline number, and the manufacturer and revision date from record type 010, followed by
 * two product-group indexes and fifteen links to other record types. Plain values are
 * auto-properties, while every link field is a RecordLink created in InitializeProperties and
 * exposed with a private setter. The typed ParentRecord narrows the inherited parent to
 * VerteilerGrunddaten, matching the "700" given in the record attribute. All fields share the
 * "Satzdaten" category, so a property grid lists them together, and they are numbered 3 to 23 in
 * their display attributes.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt32.Records
{
    /// <summary>
    /// 710.07 Querverweise
    /// Abschnitt V.3.1
    /// </summary>
    [VdiRecord(32, "710.07", "Querverweise (710.07)", "700", false, false)]
    public class Querverweise : Vdi3805RecordIndexed
    {
        public Querverweise(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Creates one RecordLink per target record type, passing the type code and this record as
        /// owner, before handing over to the base implementation. A link field not assigned here
        /// stays null, since its setter is private and nothing else in this class sets it.
        /// </summary>
        protected override void InitializeProperties()
        {
            Index160 = new RecordLink("160", this);
            Index200 = new RecordLink("200", this);
            Index250 = new RecordLink("250", this);
            Index260 = new RecordLink("260", this);
            Index300 = new RecordLink("300", this);
            Index350 = new RecordLink("350", this);
            Index360 = new RecordLink("360", this);
            Index400 = new RecordLink("400", this);
            Index450 = new RecordLink("450", this);
            Index460 = new RecordLink("460", this);
            Index500 = new RecordLink("500", this);
            Index550 = new RecordLink("550", this);
            Index560 = new RecordLink("560", this);
            Index700 = new RecordLink("700", this);
            Index760 = new RecordLink("760", this);
            // The base call comes last, so all fifteen links already exist when it runs.
            base.InitializeProperties();
        }

        /// <summary>
        /// Hides the inherited parent with a typed view. The as cast yields null when the parent is
        /// missing or is not a VerteilerGrunddaten, so callers must check before use.
        /// </summary>
        [Browsable(false)]
        public new VerteilerGrunddaten ParentRecord
        {
            get
            {
                return base.ParentRecord as VerteilerGrunddaten;
            }
        }

        [VdiDisplayName(3, "Bezeichnung der Komponente")]
        [Category("Satzdaten")]
        public string BezeichnungDerKomponente { get; set; }

        /// <summary>
        /// Numeric guideline number such as 2 or 17; unlike the text fields around it, it is held
        /// as an int.
        /// </summary>
        [VdiDisplayName(4, "Nummer der Richtlinie")]
        [Category("Satzdaten")]
        [Description("z. B. 2 oder 17")]
        public int NummerDerRichtlinie { get; set; }

        [VdiDisplayName(5, "Herstellername Satzart 010")]
        [Category("Satzdaten")]
        public string HerstellernameSatzart010 { get; set; }

        /// <summary>
        /// Kept as the raw JJJJMMTT text; no date parsing happens in this class.
        /// </summary>
        [VdiDisplayName(6, "Revisionsdatum der Datei aus Satzart 010")]
        [Category("Satzdaten")]
        [Description("JJJJMMTT")]
        public string RevisionsdatumSatzart010 { get; set; }

        /// <summary>
        /// The indexes for record types 100 and 110 are kept as plain strings, so unlike fields 9
        /// to 23 no RecordLink is created for them.
        /// </summary>
        [VdiDisplayName(7, "Index Satzart 100 Produkthauptgruppe I")]
        [Category("Satzdaten")]
        [Description("1 bis 999")]
        public string Index100ProdukthauptgruppeI { get; set; }

        [VdiDisplayName(8, "Index Satzart 110 Produkthauptgruppe II")]
        [Category("Satzdaten")]
        [Description("1 bis 999")]
        public string Index110ProdukthauptgruppeII { get; set; }

        /// <summary>
        /// Fields 9 to 21 may be empty when no record of that type is referenced; fields 22 and 23
        /// carry no such allowance and have a wider range.
        /// </summary>
        [VdiDisplayName(9, "Index auf Satzart 160")]
        [Category("Satzdaten")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index160 { get; private set; }

        [VdiDisplayName(10, "Index auf Satzart 200")]
        [Category("Satzdaten")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index200 { get; private set; }

        [VdiDisplayName(11, "Index auf Satzart 250")]
        [Category("Satzdaten")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index250 { get; private set; }

        [VdiDisplayName(12, "Index auf Satzart 260")]
        [Category("Satzdaten")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index260 { get; private set; }

        [VdiDisplayName(13, "Index auf Satzart 300")]
        [Category("Satzdaten")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index300 { get; private set; }

        [VdiDisplayName(14, "Index auf Satzart 350")]
        [Category("Satzdaten")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index350 { get; private set; }

        [VdiDisplayName(15, "Index auf Satzart 360")]
        [Category("Satzdaten")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index360 { get; private set; }

        [VdiDisplayName(16, "Index auf Satzart 400")]
        [Category("Satzdaten")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index400 { get; private set; }

        [VdiDisplayName(17, "Index auf Satzart 450")]
        [Category("Satzdaten")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index450 { get; private set; }

        [VdiDisplayName(18, "Index auf Satzart 460")]
        [Category("Satzdaten")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index460 { get; private set; }

        [VdiDisplayName(19, "Index auf Satzart 500")]
        [Category("Satzdaten")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index500 { get; private set; }

        [VdiDisplayName(20, "Index auf Satzart 550")]
        [Category("Satzdaten")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index550 { get; private set; }

        [VdiDisplayName(21, "Index auf Satzart 560")]
        [Category("Satzdaten")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index560 { get; private set; }

        [VdiDisplayName(22, "Index auf Satzart 700")]
        [Category("Satzdaten")]
        [Description("1 bis 99999")]
        public RecordLink Index700 { get; private set; }

        [VdiDisplayName(23, "Index auf Satzart 760")]
        [Category("Satzdaten")]
        [Description("1 bis 99999")]
        public RecordLink Index760 { get; private set; }
    }
}
