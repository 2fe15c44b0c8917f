/*
 * Maps the shape block records 970.02, 970.03, 970.05 and 970.06 onto one class: a block kind, a
 * block form, a position, two local axis vectors and ten form-dependent parameters. The VdiRecord
 * attributes register the four record types, and only the 970.02 entry passes true as its fifth
 * argument. During InitializeProperties, the record reads its own record type from the first
 * semicolon-separated field of the raw data. It then creates one link to a material record of type
 * 970.04 and ten links to boundary blocks of that same record type, and only after that calls the
 * base initialisation. The links have private setters, so only this method assigns them.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt01
{
    /// <summary>
    /// Gestaltdaten (970.02, 970.03, 970.05, 970.06)
    /// </summary>
    [VdiRecord(1, "970.02", "Gestaltdaten (970.02)", "970", true, false)]
    [VdiRecord(1, "970.03", "Gestaltdaten (970.03)", "970", false, false)]
    [VdiRecord(1, "970.05", "Gestaltdaten (970.05)", "970", false, false)]
    [VdiRecord(1, "970.06", "Gestaltdaten (970.06)", "970", false, false)]
    public class Gestaltdaten : Vdi3805RecordIndexed
    {
        #region Konstruktor

        /// <summary>
        /// Adds nothing to base construction; the link properties are set in InitializeProperties,
        /// not here.
        /// </summary>
        public Gestaltdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
          : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Builds all eleven links first and runs base.InitializeProperties last, so the links
        /// already exist when the base step runs.
        /// </summary>
        protected override void InitializeProperties()
        {
            // Takes the text before the first ';' as the record type; for a raw line beginning
            // "970.05;", satzart becomes "970.05". Without any ';', Split returns the whole string
            // as element 0.
            var satzart = OriginalData.Split(';')[0];

            // The material link always targets 970.04, whatever record type this shape block has.
            Index970_04 = new RecordLink("970.04", this, "970");
            // The boundary links target the record's own type, so a 970.03 record links to 970.03
            // records. All ten links pass "970", the group named in the VdiRecord attributes.
            Index970X01 = new RecordLink(satzart, this, "970");
            Index970X02 = new RecordLink(satzart, this, "970");
            Index970X03 = new RecordLink(satzart, this, "970");
            Index970X04 = new RecordLink(satzart, this, "970");
            Index970X05 = new RecordLink(satzart, this, "970");
            Index970X06 = new RecordLink(satzart, this, "970");
            Index970X07 = new RecordLink(satzart, this, "970");
            Index970X08 = new RecordLink(satzart, this, "970");
            Index970X09 = new RecordLink(satzart, this, "970");
            Index970X10 = new RecordLink(satzart, this, "970");

            base.InitializeProperties();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Typed view of the parent, null if the parent is not AllgemeineGeometriedaten; hidden
        /// from property grids.
        /// </summary>
        [Browsable(false)]
        public new AllgemeineGeometriedaten ParentRecord => base.ParentRecord as AllgemeineGeometriedaten;

        /// <summary>
        /// Stores the single letter G, H or D as plain text without checking it.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Kennung: Gestalt/Hilfsbaustein", false)]
        [Description("G: Gestaltbaustein; H: Hilfsbaustein; D:Definitionsbaustein")]
        public string Kennung { get; set; }

        /// <summary>
        /// The form code decides how Parameter1 to Parameter10 are to be read.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Bausteinform", false)]
        [Description("(siehe VDI 3805 Blatt 1 Abschnitt 5.2.2.14.6) z.B. QUAD, ZYLI, KEGL, DREI")]
        public string Bausteinform { get; set; }

        /// <summary>
        /// Here the unit "mm" sits in Description, while Anschlussdaten passes it as the unit
        /// argument of VdiDisplayName.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Position X", false)]
        [Description("mm")]
        public string PositionX { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Position Y", false)]
        [Description("mm")]
        public string PositionY { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Position Z", false)]
        [Description("mm")]
        public string PositionZ { get; set; }

        /// <summary>
        /// X1 to Z1 and X2 to Z2 are the local x and y axes as normalised vectors, kept as unparsed
        /// text like the rest of the fields.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "X1 = X-Anteil der lokalen x-Achse", false)]
        [Description("normiert: z.B. 0.")]
        public string X1 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(9, "Y1 = Y-Anteil der lokalen x-Achse", false)]
        [Description("normiert: z.B. 0.7071068")]
        public string Y1 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(10, "Z1 = Z-Anteil der lokalen x-Achse", false)]
        [Description("normiert: z.B. 0.7071068")]
        public string Z1 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(11, "X2 = X-Anteil der lokalen y-Achse", false)]
        [Description("normiert: z.B. 0.")]
        public string X2 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(12, "Y2 = Y-Anteil der lokalen y-Achse", false)]
        [Description("normiert: z.B. 1.")]
        public string Y2 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(13, "Z2 = Z-Anteil der lokalen y-Achse", false)]
        [Description("normiert: z.B. 0.")]
        public string Z2 { get; set; }

        /// <summary>
        /// All ten parameters are in millimetres, and their meaning depends on the block, so the
        /// same field position means different sizes for different Bausteinform values.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(14, "Parameter 1", false)]
        [Description("mm (je Baustein)")]
        public string Parameter1 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(15, "Parameter 2", false)]
        [Description("mm (je Baustein)")]
        public string Parameter2 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(16, "Parameter 3", false)]
        [Description("mm (je Baustein)")]
        public string Parameter3 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(17, "Parameter 4", false)]
        [Description("mm (je Baustein)")]
        public string Parameter4 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(18, "Parameter 5", false)]
        [Description("mm (je Baustein)")]
        public string Parameter5 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(19, "Parameter 6", false)]
        [Description("mm (je Baustein)")]
        public string Parameter6 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(20, "Parameter 7", false)]
        [Description("mm (je Baustein)")]
        public string Parameter7 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(21, "Parameter 8", false)]
        [Description("mm (je Baustein)")]
        public string Parameter8 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(22, "Parameter 9", false)]
        [Description("mm (je Baustein)")]
        public string Parameter9 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(23, "Parameter 10", false)]
        [Description("mm (je Baustein)")]
        public string Parameter10 { get; set; }

        /// <summary>
        /// Field 24 refers to a material record by its index, for example 36 for the 970.04 record
        /// with index 36.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(24, "Index Materialdatensatz Satzart 970.04", false)]
        [Description("z.B. 36 für Materialdatensatz mit Index 36")]
        public RecordLink Index970_04 { get; private set; }

        /// <summary>
        /// Fields 25 to 34 hold up to ten boundary block indices, each resolved through a link of
        /// this record's own type.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(25, "Index des 1. Begrenzungsbausteins", false)]
        [Description("z.B. 77 für 970.02-Datensatz mit Index 77")]
        public RecordLink Index970X01 { get; private set; }

        [Category("Satzdaten")]
        [VdiDisplayName(26, "Index des 2. Begrenzungsbausteins", false)]
        [Description("z.B. 77 für 970.02-Datensatz mit Index 77")]
        public RecordLink Index970X02 { get; private set; }

        [Category("Satzdaten")]
        [VdiDisplayName(27, "Index des 3. Begrenzungsbausteins", false)]
        [Description("z.B. 77 für 970.02-Datensatz mit Index 77")]
        public RecordLink Index970X03 { get; private set; }

        [Category("Satzdaten")]
        [VdiDisplayName(28, "Index des 4. Begrenzungsbausteins", false)]
        [Description("z.B. 77 für 970.02-Datensatz mit Index 77")]
        public RecordLink Index970X04 { get; private set; }

        [Category("Satzdaten")]
        [VdiDisplayName(29, "Index des 5. Begrenzungsbausteins", false)]
        [Description("z.B. 77 für 970.02-Datensatz mit Index 77")]
        public RecordLink Index970X05 { get; private set; }

        [Category("Satzdaten")]
        [VdiDisplayName(30, "Index des 6. Begrenzungsbausteins", false)]
        [Description("z.B. 77 für 970.02-Datensatz mit Index 77")]
        public RecordLink Index970X06 { get; private set; }

        [Category("Satzdaten")]
        [VdiDisplayName(31, "Index des 7. Begrenzungsbausteins", false)]
        [Description("z.B. 77 für 970.02-Datensatz mit Index 77")]
        public RecordLink Index970X07 { get; private set; }

        [Category("Satzdaten")]
        [VdiDisplayName(32, "Index des 8. Begrenzungsbausteins", false)]
        [Description("z.B. 77 für 970.02-Datensatz mit Index 77")]
        public RecordLink Index970X08 { get; private set; }

        [Category("Satzdaten")]
        [VdiDisplayName(33, "Index des 9. Begrenzungsbausteins", false)]
        [Description("z.B. 77 für 970.02-Datensatz mit Index 77")]
        public RecordLink Index970X09 { get; private set; }

        [Category("Satzdaten")]
        [VdiDisplayName(34, "Index des 10. Begrenzungsbausteins", false)]
        [Description("z.B. 77 für 970.02-Datensatz mit Index 77")]
        public RecordLink Index970X10 { get; private set; }

        #endregion
    }
}
