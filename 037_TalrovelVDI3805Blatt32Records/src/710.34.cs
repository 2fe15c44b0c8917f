/*
 * Maps record type 710.34, a distributor piece for a manifold outlet, chosen by outlet pipe
 * material and size. It carries two links to record type 900, one for the piece itself and one for
 * the outlet accessories. It also holds the outlet count, the piece's zeta value, a
 * standard/alternative flag and a rounding step. The outlet pipe material code is kept as raw text
 * in a hidden field and edited through an enum wrapper.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt32.Records
{
    /// <summary>
    /// 710.34 Verteilerstück als f(DN, Rohr usw.)
    /// Abschnitt V.5.3
    /// </summary>
    [VdiRecord(32, "710.34", "Verteilerstück als f(DN, Rohr usw.) (710.34)", "710.03", false, false)]
    public class Verteilerstück : Vdi3805RecordIndexed
    {
        public Verteilerstück(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Two separate RecordLink instances target record type 900, one for field 3 and one for
        /// field 10, so each field has its own link object.
        /// </summary>
        protected override void InitializeProperties()
        {
            Index900_Verteilerstück = new RecordLink("900", this);
            Index900_ZubehörAbgang = new RecordLink("900", this);
            base.InitializeProperties();
        }

        [Browsable(false)]
        public new Abgänge ParentRecord
        {
            get
            {
                return base.ParentRecord as Abgänge;
            }
        }

        [VdiDisplayName(3, "Index der Satzart 900 für das Verteilstück")]
        [Category("Satzdaten")]
        public RecordLink Index900_Verteilerstück { get; private set; }

        /// <summary>
        /// Raw text of field 4; the enum wrapper's display name repeats the number 04.
        /// </summary>
        [VdiDisplayName(4, "Kennung Rohrmaterial für Abgang", false)]
        [Browsable(false)]
        public string KennungRohrmaterialAbgang { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [DisplayName("04 - KennungRohrmaterial")]
        [Description("siehe Tabelle 1")]
        public Blatt32.KennungRohrmaterial KennungRohrmaterialEnum
        {
            // Parses on every read and throws when the text is null or names no
            // KennungRohrmaterial member.
            get { return (Blatt32.KennungRohrmaterial)System.Enum.Parse(typeof(Blatt32.KennungRohrmaterial), KennungRohrmaterialAbgang); }
            set { KennungRohrmaterialAbgang = ((int)value).ToString(); }
        }

        [VdiDisplayName(5, "Bezeichnung Rohrmaterial für Abgang", false)]
        [Category("Satzdaten")]
        public string BezeichnungRohrmaterialFürAbgang { get; set; }

        /// <summary>
        /// Stored as a string, not a number, so a count such as 2 is kept as the text "2".
        /// </summary>
        [VdiDisplayName(6, "Anzahl Abgänge des Verteilstücks")]
        [Category("Satzdaten")]
        [Description("normalerweise 2")]
        public string AnzahlAbgängeDesVerteilstücks { get; set; }

        [VdiDisplayName(7, "Außendurchmesser Abgang (mm)")]
        [Category("Satzdaten")]
        public double AußendurchmesserAbgang { get; set; }

        [VdiDisplayName(8, "Wanddicke Abgang (mm)")]
        [Category("Satzdaten")]
        public double WanddickeAbgang { get; set; }

        [VdiDisplayName(9, "Zeta-Wert des Verteilstücks")]
        [Category("Satzdaten")]
        public double ZetaWertDesVerteilstücks { get; set; }

        [VdiDisplayName(10, "Index auf Satzart 900 für Zubehör Abgang")]
        [Category("Satzdaten")]
        public RecordLink Index900_ZubehörAbgang { get; private set; }

        [VdiDisplayName(11, "Kennung für Abgang")]
        [Category("Satzdaten")]
        [Description("S = Standard, A = alternativ")]
        public string KennungFürAbgang { get; set; }

        /// <summary>
        /// The value is only stored here; for example, 7 with a Rundungswert of 10 rounds up to 10.
        /// </summary>
        [VdiDisplayName(12, "Rundungswert")]
        [Category("Satzdaten")]
        [Description("immer aufrunden; Rundungswert = 0,5 → 1,0; 1,5; 2,0; 2,5; ...  Rundungwert = 10 → 10; 20; 30; ...")]
        public double Rundungswert { get; set; }
    }
}
