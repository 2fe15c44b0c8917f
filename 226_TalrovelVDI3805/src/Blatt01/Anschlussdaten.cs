/*
 * Describes one connection point of a VDI 3805 geometry as record type 970.01, with its function,
 * connection form, connection type, diameter range, position and orientation in millimetres and
 * normalised axis components, plus up to six extra parameters. The class inherits parsing and
 * indexing from Vdi3805RecordIndexed and only declares the typed fields, which are identified by
 * the position numbers in VdiDisplayName. Almost every value is held as raw text, and
 * Anschlussnummer is the only numeric property. In the constructor, each instance creates its own
 * link to a record of type 950. ToString shows the connection name once it is set.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt01
{
    /// <summary>
    /// Anschlussdaten (970.01)
    /// 6.1 Anschlussdatensatz
    /// </summary>
    [VdiRecord(1, "970.01", "Anschlussdaten (970.01)", "970", true, false)]
    public class Anschlussdaten : Vdi3805RecordIndexed
    {
        #region Felder

        /// <summary>
        /// Backing store for Anschlussbezeichnung, kept explicit so the setter can raise a change
        /// notification and ToString can read it directly.
        /// </summary>
        private string _anschlussbezeichnung;

        /// <summary>
        /// Fixed list of six connection form codes of the kind expected in Anschlussformkennung,
        /// shared by all instances because it is static.
        /// </summary>
        public static readonly string[] RohrAnschlussFormKennungen = new[]
        {
            "GLAT",
            "MUFF",
            "NIPP",
            "RUFL",
            "OVFL",
            "ZWFL",
        };

        #endregion

        #region Konstruktor

        /// <summary>
        /// Runs the base record construction first, so IndexSatzart950 is created only after the
        /// base has processed originalData and recordInformation.
        /// </summary>
        public Anschlussdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
          : base(vdi3805Library, originalData, recordInformation)
        {
            // Every record gets a fresh link object of target type 950 that names this record as
            // its owner, so IndexSatzart950 is not null after construction.
            IndexSatzart950 = new RecordLink("950", this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Hides the inherited ParentRecord with a typed view, and the as-cast yields null when the
        /// parent is not AllgemeineGeometriedaten; Browsable(false) keeps it out of property grids.
        /// </summary>
        [Browsable(false)]
        public new AllgemeineGeometriedaten ParentRecord => base.ParentRecord as AllgemeineGeometriedaten;

        /// <summary>
        /// Nullable so that a missing number stays null instead of becoming 0; the described upper
        /// bound 2 147 483 647 equals int.MaxValue.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Anschlussnummer", false)]
        [Description("1 bis 2 147 483 647")]
        public int? Anschlussnummer { get; set; }

        /// <summary>
        /// Holds one of the letter codes E, A, U, B or V as plain text; this class does not check
        /// the value.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Anschlussfunktion", false)]
        [Description("E – Eintritt eines Mediums, A – Austritt eines Mediums, U – unbestimmte Medium-Flussrichtung, "
          + "B – Befestigungsanschluss (z. B. bei Brennern an Heizkesseln), V – Versteckt (macht den Anschluss nach "
          + "außen hin unsichtbar; sinnvoll über Funktionen zu benutzen.)")]
        public string Anschlussfunktion { get; set; }

        /// <summary>
        /// The only property in this class with change notification, which matters because ToString
        /// depends on it.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Anschlussbezeichnung", false)]
        [Description("z.B. 'Anlage', 'Vorlauf', 'Rücklauf' (siehe Anhang B)")]
        public string Anschlussbezeichnung
        {
            get => _anschlussbezeichnung;
            set
            {
                // Assigning the same value again, including null over null, raises no
                // notification.
                if (_anschlussbezeichnung != value)
                {
                    _anschlussbezeichnung = value;
                    // By the INotifyPropertyChanged convention, an empty property name tells
                    // listeners that all properties may have changed, which also refreshes the
                    // ToString text.
                    OnPropertyChanged(string.Empty);
                }
            }
        }

        /// <summary>
        /// Fields 6 to 9 are the only ones in this class marked with VdiRequiredValue.
        /// </summary>
        [VdiRequiredValue]
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Anschlussformkennung", false)]
        [Description("(siehe Bild 9 und Bild 10) z. B. NIPP, MUFF, GLAT, RUFL, OVFL")]
        public string Anschlussformkennung { get; set; }

        [VdiRequiredValue]
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Verbindungsart", false)]
        [Description("DIN-Nummer, z. B. 2999 für Rohrgewinde")]
        public string Verbindungsart { get; set; }

        [VdiRequiredValue]
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Verbindungsdurchmesserangabe", false)]
        [Description("'DN' für Nenndurchmesser, 'DA' für bezogenen Rohraußendurchmesser")]
        public string Verbindungsdurchmesserangabe { get; set; }

        /// <summary>
        /// Stored as text, so the notation of the source stays as it is, for example "47,5" with a
        /// decimal comma as in the description.
        /// </summary>
        [VdiRequiredValue]
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Minimaler Verbindungsdurchmesser", false)]
        [Description("z. B. 25 für DN 25 oder 47,5 für DA = 47,5 mm")]
        public string MinimalerVerbindungsdurchmesser { get; set; }

        /// <summary>
        /// Unlike the minimum diameter, this field has no VdiRequiredValue marker, so it may be
        /// left empty.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(10, "Maximaler Verbindungsdurchmesser", false)]
        [Description("z. B. 32 für DN 32 oder 64,3 für DA = 64,3 mm")]
        public string MaximalerVerbindungsdurchmesser { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(11, "Einschubtiefe", "mm", false)]
        [Description("bei Nippeln und Muffen")]
        public string Einschubtiefe { get; set; }

        /// <summary>
        /// Position fields carry their unit "mm" as the third VdiDisplayName argument rather than
        /// in a Description.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(12, "Position X", "mm", false)]
        public string PositionX { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(13, "Position Y", "mm", false)]
        public string PositionY { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(14, "Position Z", "mm", false)]
        public string PositionZ { get; set; }

        /// <summary>
        /// X1, Y1 and Z1 form the local x axis as a unit vector; in the sample values 0, 0.7071068
        /// and 0.7071068 the squares add up to about 0 + 0.5 + 0.5 = 1.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(15, "X1 = X-Anteil der lokalen x-Achse", false)]
        [Description("normiert: z. B. 0.")]
        public string X1 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(16, "Y1 = Y-Anteil der lokalen x-Achse", false)]
        [Description("normiert: z. B. 0.7071068")]
        public string Y1 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(17, "Z1 = Z-Anteil der lokalen x-Achse", false)]
        [Description("normiert: z. B. 0.7071068")]
        public string Z1 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(18, "X2 = X-Anteil der lokalen y-Achse", false)]
        [Description("normiert: z. B. 0.")]
        public string X2 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(19, "Y2 = Y-Anteil der lokalen y-Achse", false)]
        [Description("normiert: z. B. 1.")]
        public string Y2 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(20, "Z2 = Z-Anteil der lokalen y-Achse", false)]
        [Description("normiert: z. B. 0.")]
        public string Z2 { get; set; }

        /// <summary>
        /// The six extra parameters share the unit text "mm, °", so each one may hold a length or
        /// an angle.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(21, "Zusatzparameter 1", "mm, °", false)]
        [Description("für nicht runde Anschlüsse (Lüftung)")]
        public string Zusatzparameter1 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(22, "Zusatzparameter 2", "mm, °", false)]
        [Description("für nicht runde Anschlüsse (Lüftung)")]
        public string Zusatzparameter2 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(23, "Zusatzparameter 3", "mm, °", false)]
        [Description("für nicht runde Anschlüsse (Lüftung)")]
        public string Zusatzparameter3 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(24, "Zusatzparameter 4", "mm, °", false)]
        [Description("für nicht runde Anschlüsse (Lüftung)")]
        public string Zusatzparameter4 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(25, "Zusatzparameter 5", "mm, °", false)]
        [Description("für nicht runde Anschlüsse (Lüftung)")]
        public string Zusatzparameter5 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(26, "Zusatzparameter 6", "mm, °", false)]
        [Description("für nicht runde Anschlüsse (Lüftung)")]
        public string Zusatzparameter6 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(27, "Herstellerspezifische Anschlussbezeichnung", false)]
        [Description("z. B. E26, ZIR, NETZ …")]
        public string HerstellerspezifischeAnschlussbezeichnung { get; set; }

        /// <summary>
        /// Unlike the RecordLink properties in Gestaltdaten, this link has a public setter, so
        /// outside code can replace the object created in the constructor.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(28, "Index Satzart 950", false)]
        [Description("1 bis 2 147 483 647")]
        public RecordLink IndexSatzart950 { get; set; }

        #endregion

        #region Methoden

        /// <summary>
        /// Gibt die Anschlussbezeichnung als ToString zurück.
        /// </summary>
        public override string ToString()
        {
            // Falls back to the base text when the name is null or empty; for example, "Vorlauf"
            // is returned as it is, while "" gives base.ToString().
            if (!string.IsNullOrEmpty(_anschlussbezeichnung))
            {
                return _anschlussbezeichnung;
            }
            else
            {
                return base.ToString();
            }
        }

        #endregion
    }
}
