/*
 * Holds the data for one connection path through a dimension-based fitting. The path runs from one
 * connection to another, and the record stores the welding pipe loss at each end, the effective
 * cross-section, the averaged Zeta coefficient and the resistance code. Plain values are read and
 * written with GetValue/SetValue under fixed GUID keys. The three index fields are RecordLinks,
 * handled by private helpers that pass the same key and target record type to GetLink and SetLink.
 * The class attributes give record type 710.23 on sheet 29 and its parent 710.02, and the first
 * VdiDisplayName argument gives each field's running number.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;
using System.Windows.Media;

namespace Talrovel.VDI3805.Blatt29.Records
{
    /// <summary>
    /// The parent declared here must match the type that ParentRecord casts to, or the cast below
    /// fails at runtime.
    /// </summary>
    [VdiRecord(29, "710.23", "Abmessungsbezogene Formstück-Anschlussdaten (710.23)", parent: "710.02", isArray: false, isVersioned: false)]
    public class AbmessungsbezogeneFormstückAnschlussdaten : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Initialisiert die Eigenschaften des Satzes von innen.
        /// </summary>
        protected override void InitializeProperties()
        {
            base.InitializeProperties();
        }

        /// <summary>
        /// Hidden from property grids. A null Parent gives null, and a Parent of any other type
        /// throws InvalidCastException.
        /// </summary>
        [Browsable(false)]
        public AbmessungsbezogeneFormstückdaten ParentRecord
        {
            get
            {
                return (AbmessungsbezogeneFormstückdaten)Parent;
            }
        }

        /// <summary>
        /// The link is typed to PumpenWasserRohrleitungssystem. It is not typed to a fitting
        /// record, unlike the two connection links.
        /// </summary>
        [VdiDisplayName(3, "Index Satzart 970 aller beteiligten Anschlüsse", false)]
        [Category("Satzdaten")]
        [Description("1 bis 2147483647; Identisch mit dem in Satzart 720 ausgewählten Index der Satzart 970")]
        public RecordLink Index970
        {
            get
            {
                return GetIndex970Link();
            }
            set
            {
                SetIndex970Link(value);
            }
        }

        [VdiDisplayName(4, "Index Satzart 970.01 des Anschlusses (von)", false)]
        [Category("Satzdaten")]
        [Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
        public RecordLink IndexAnschlussVon
        {
            get
            {
                return GetIndexAnschlussVonLink();
            }
            set
            {
                SetIndexAnschlussVonLink(value);
            }
        }

        /// <summary>
        /// Running number 5 pairs with the "from" connection at number 4, as number 7 pairs with
        /// number 6.
        /// </summary>
        [VdiDisplayName(5, "Rohrverlust an Anschluss (von) bei Schweißverbindungen", false)]
        [Category("Satzdaten")]
        public double? RohrverlustAnschlussVon
        {
            get
            {
                return GetValue<double?>("11367977-c69f-4427-b573-741cab39f906");
            }
            set
            {
                SetValue("11367977-c69f-4427-b573-741cab39f906", value);
            }
        }

        [VdiDisplayName(6, "Index Satzart 970.01 des Anschlusses (nach)", false)]
        [Category("Satzdaten")]
        [Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
        public RecordLink IndexAnschlussNach
        {
            get
            {
                return GetIndexAnschlussNachLink();
            }
            set
            {
                SetIndexAnschlussNachLink(value);
            }
        }

        [VdiDisplayName(7, "Rohrverlust an Anschluss (nach) bei Schweißverbindungen", false)]
        [Category("Satzdaten")]
        public double? RohrverlustAnschlussNach
        {
            get
            {
                return GetValue<double?>("59f03372-d1ac-4cac-b1ce-f6ff82aa44be");
            }
            set
            {
                SetValue("59f03372-d1ac-4cac-b1ce-f6ff82aa44be", value);
            }
        }

        /// <summary>
        /// Used to derive the flow velocity w = V / A. For example, 0.02 m³/s through 0.01 m² gives
        /// w = 2 m/s.
        /// </summary>
        [VdiDisplayName(8, "Effektiver mediumführender Querschnitt", false)]
        [Category("Satzdaten")]
        [Description("zur Berechnung der Strömungsgeschwindigkeit w aus einem anliegenden Volumenstrom")]
        public double? Querschnitt
        {
            get
            {
                return GetValue<double?>("fc264f5a-a3ff-4e7c-8dd3-c31eda1c99d4");
            }
            set
            {
                SetValue("fc264f5a-a3ff-4e7c-8dd3-c31eda1c99d4", value);
            }
        }

        /// <summary>
        /// Lfd. Nr. 4 and 6 are IndexAnschlussVon and IndexAnschlussNach, so the Zeta value applies
        /// to the path between those two connections. Continuing the cross-section example with
        /// Zeta 0.5 and density 1000: dp = 0.5 * 2² * 1000 / 2 = 1000.
        /// </summary>
        [VdiDisplayName(9, "Gemittelter Verlustbeiwert (Zeta) des Formstücks vom Anschlussweg zwischen Lfd. Nr. 4 und Lfd. Nr. 6", false)]
        [Category("Satzdaten")]
        [Description("Zeta-Wert zur Beschreibung des Druckverlusts dp nach der Formel dp = Zeta * w² * roh/2")]
        [VdiRequiredValue]
        public double? ZetaWert
        {
            get
            {
                return GetValue<double?>("903f3c70-284f-44cb-aad9-940ac820821c");
            }
            set
            {
                SetValue("903f3c70-284f-44cb-aad9-940ac820821c", value);
            }
        }

        /// <summary>
        /// Like ZetaWert, this field is marked VdiRequiredValue, while the other fields in this
        /// record are not.
        /// </summary>
        [VdiDisplayName(10, "Kurzzeichen Einzelwiderstand", false)]
        [Category("Satzdaten")]
        [Description("Werte siehe VDI 3805 - Blatt 29 - Tabelle 2")]
        [VdiRequiredValue]
        public string Kurzzeichen
        {
            get
            {
                return GetValue<string>("1dd98369-5a54-4cf8-80bf-6f8776b42e89");
            }
            set
            {
                SetValue("1dd98369-5a54-4cf8-80bf-6f8776b42e89", value);
            }
        }

        /// <summary>
        /// The image is loaded by resource file name, so renaming the image file breaks it.
        /// </summary>
        public override ImageSource Image
        {
            get
            {
                return ImageHelper.FromResource("AbmessungsbezogeneFormstückAnschlussdaten.png");
            }
        }

        /// <summary>
        /// Getter and setter must pass the same GUID key and target type, or a stored link is not
        /// read back.
        /// </summary>
        private RecordLink GetIndex970Link()
        {
            return GetLink("d34a28b0-490d-4007-8767-7ecb7adfd304", typeof(PumpenWasserRohrleitungssystem), 0, 2147483647);
        }

        private void SetIndex970Link(RecordLink value)
        {
            SetLink("d34a28b0-490d-4007-8767-7ecb7adfd304", value, typeof(PumpenWasserRohrleitungssystem), 0, 2147483647);
        }

        /// <summary>
        /// The "from" and "to" links point to AbmessungsbezogeneFormstückdaten but use separate
        /// keys, so the two ends are stored independently.
        /// </summary>
        private RecordLink GetIndexAnschlussVonLink()
        {
            return GetLink("8e8ff853-506d-4e12-ac77-bb91a09a9824", typeof(AbmessungsbezogeneFormstückdaten), 0, 2147483647);
        }

        private void SetIndexAnschlussVonLink(RecordLink value)
        {
            SetLink("8e8ff853-506d-4e12-ac77-bb91a09a9824", value, typeof(AbmessungsbezogeneFormstückdaten), 0, 2147483647);
        }

        private RecordLink GetIndexAnschlussNachLink()
        {
            return GetLink("20d4ed1a-5172-44ab-aa51-2abd51fd2bf9", typeof(AbmessungsbezogeneFormstückdaten), 0, 2147483647);
        }

        private void SetIndexAnschlussNachLink(RecordLink value)
        {
            SetLink("20d4ed1a-5172-44ab-aa51-2abd51fd2bf9", value, typeof(AbmessungsbezogeneFormstückdaten), 0, 2147483647);
        }
    }
}
