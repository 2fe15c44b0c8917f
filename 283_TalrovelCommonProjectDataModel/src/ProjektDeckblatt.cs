/*
 * Gathers what a project cover sheet shows: contact blocks, the property address, user-defined
 * fields, tool versions, material options, project texts, dates, a picture kept as base64 text,
 * and print flags. The constructor creates the nested objects through their property setters. Each
 * of those setters subscribes to the nested object's PropertyChanged, so an inner edit is raised
 * again here under the nested property's name. XmlSerializer writes the public read/write
 * properties, while ProjektBild and BauherrBezeichnung are get-only and computed from stored data
 * on each read.
 */
using IronSoftware.Drawing;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Talrovel.Common.ProjectData.Model
{
    /// <summary>
    /// The XML type name is set explicitly to the same text as ProjektDateiName, so serialized data
    /// uses that name rather than the class name.
    /// </summary>
    [XmlType(TypeName = "ProjectDeckblatt")]
    public class ProjektDeckblatt : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public const string ProjektDateiName = "ProjectDeckblatt";

        private Kontaktdaten _architekt;
        /// <summary>
        /// The *Drucken flags are plain auto-properties that default to true and raise no
        /// PropertyChanged when toggled.
        /// </summary>
        public bool ArchitektDatenDrucken { get; set; } = true;

        private Kontaktdaten _bauAmt;
        public bool BauAmtDatenDrucken { get; set; } = true;

        private Kontaktdaten _bauherr;
        public bool BauHerrDatenDrucken { get; set; } = true;

        private BenutzerDefiniert _benutzerDefiniert;

        public bool BenutzerDefinierteDatenDrucken { get; set; } = true;

        private DateTime? _datum;

        private string _dokumentName;

        private DateTime? _geplanteFertigstellung;

        private Adresse _liegenschaft;

        private string _liegenschaftsName;

        /// <summary>
        /// The constructor does not create _materialauszug and its setter attaches no handler, so
        /// it stays null until assigned and edits inside it notify only the MaterialOptionen
        /// itself.
        /// </summary>
        private MaterialOptionen _materialauszug;

        public bool PlanerDatenDrucken { get; set; } = true;

        private Kontaktdaten _planer;

        private string _planungsPhase;

        private string _projectImageBase64;

        public bool ProjektUndLiegenschaftsDatenDrucken { get; set; } = true;

        private string _projektBeschreibung1 = string.Empty;

        private string _projektBeschreibung2;

        private string _projektBeschreibung3;

        private string _projektBezeichnung = string.Empty;

        private string _projektNummer;
        /// <summary>
        /// Sachbearbeiter is separate from Bearbeiter, which maps to Planer.Name; this one is a
        /// plain string starting empty, with no notification.
        /// </summary>
        public string Sachbearbeiter { get; set; } = string.Empty;
        private string _sortiment;

        private ToolInfo _toolInfo;

        public bool ToolInfoDatenDrucken { get; set; } = true;

        /// <summary>
        /// Assigning through the properties rather than the fields is what attaches the forwarding
        /// handlers; Land is set on the new Adresse before it is assigned, when nothing listens to
        /// it yet.
        /// </summary>
        public ProjektDeckblatt()
        {
            Bauherr = new Kontaktdaten();
            Planer = new Kontaktdaten();
            Architekt = new Kontaktdaten();
            BauAmt = new Kontaktdaten();
            Liegenschaft = new Adresse
            {
                Land = Länder.Deutschland.ToString()
            };
            // XmlSerializer builds objects through this constructor, so when a file is loaded
            // these defaults remain only for values the file does not contain.
            Datum = DateTime.Now;
            BenutzerDefiniert = new BenutzerDefiniert();
            ToolInfo = new ToolInfo();
        }

        /// <summary>
        /// Decodes the stored text on every read and returns a new AnyBitmap each time, or null
        /// when no picture is stored; the picture is changed by assigning ProjectImageBase64.
        /// </summary>
        public AnyBitmap ProjektBild
        {
            get
            {
                return GetProjektBild(ProjectImageBase64);
            }
        }

        private AnyBitmap GetProjektBild(string base64)
        {
            if (string.IsNullOrEmpty(base64))
            {
                return null;
            }

            // Convert.FromBase64String throws FormatException when the stored text is not valid
            // base64, so bad data surfaces on reading the picture, not on loading the file.
            var imageBytes = Convert.FromBase64String(base64);
            using (var stream = new MemoryStream(imageBytes))
            {
                AnyBitmap bitmap = AnyBitmap.FromBytes(imageBytes);
                return bitmap;
            }
        }

        public string DokumentName
        {
            get { return _dokumentName; }
            set
            {
                if (_dokumentName != value)
                {
                    _dokumentName = value;
                    OnPropertyChanged(nameof(DokumentName));
                }
            }
        }

        public Kontaktdaten Architekt
        {
            get { return _architekt; }
            set
            {
                // This is object.Equals, which is true for the same reference or for both null and
                // otherwise defers to Kontaktdaten's Equals.
                if (Equals(value, _architekt))
                {
                    return;
                }
                if (_architekt != null) _architekt.PropertyChanged -= Architekt_PropertyChanged;
                _architekt = value;
                OnPropertyChanged(nameof(Architekt));

                // The handler is attached after the swap's own event and raises any change inside
                // the contact as a change of Architekt, so listeners cannot tell which contact
                // field changed.
                _architekt.PropertyChanged += Architekt_PropertyChanged;
            }
        }

        public Kontaktdaten BauAmt
        {
            get { return _bauAmt; }
            set
            {
                if (Equals(value, _bauAmt))
                {
                    return;
                }
                if (_bauAmt != null) _bauAmt.PropertyChanged -= BauAmt_PropertyChanged;
                _bauAmt = value;
                OnPropertyChanged(nameof(BauAmt));
                _bauAmt.PropertyChanged += BauAmt_PropertyChanged;
            }
        }

        public Kontaktdaten Bauherr
        {
            get { return _bauherr; }
            set
            {
                // == on Kontaktdaten compares references unless that type overloads the operator.
                if (_bauherr == value)
                {
                    return;
                }

                if (_bauherr != null) _bauherr.PropertyChanged -= Bauherr_PropertyChanged;
                _bauherr = value;
                OnPropertyChanged(nameof(Bauherr));
                _bauherr.PropertyChanged += Bauherr_PropertyChanged;
            }
        }

        public string BauherrBezeichnung
        {
            get
            {
                // string.Join treats a null part as empty, so with Vorname null the result is
                // Anrede, two spaces, then Name; nothing notifies when this combined value
                // changes.
                var name = string.Join(" ", Bauherr.Anrede, Bauherr.Vorname, Bauherr.Name);
                return name;
            }
        }

        public string Bearbeiter
        {
            // Bearbeiter has no field of its own: it reads and writes Planer.Name and raises
            // Bearbeiter only when the name differs.
            get { return Planer.Name; }
            set
            {
                if (Bearbeiter != value)
                {
                    Planer.Name = value;
                    OnPropertyChanged(nameof(Bearbeiter));
                }
            }
        }

        public string Bemerkung
        {
            // Bemerkung is the accessor for _projektBeschreibung1, which starts empty while
            // ProjektBeschreibung2 and 3 start null.
            get { return _projektBeschreibung1; }
            set
            {
                if (_projektBeschreibung1 == value)
                {
                    return;
                }
                _projektBeschreibung1 = value;
                OnPropertyChanged(nameof(Bemerkung));
            }
        }

        public BenutzerDefiniert BenutzerDefiniert
        {
            get { return _benutzerDefiniert; }
            set
            {
                if (Equals(value, _benutzerDefiniert))
                {
                    return;
                }
                if (_benutzerDefiniert != null) _benutzerDefiniert.PropertyChanged -= BenutzerDefiniert_PropertyChanged;
                _benutzerDefiniert = value;
                OnPropertyChanged(nameof(BenutzerDefiniert));
                _benutzerDefiniert.PropertyChanged += BenutzerDefiniert_PropertyChanged;
            }
        }

        public DateTime? Datum
        {
            get { return _datum; }
            set
            {
                // Stores the value and raises the event on every assignment, even when the value
                // is unchanged.
                _datum = value;
                OnPropertyChanged(nameof(Datum));
            }
        }

        public DateTime? GeplanteFertigstellung
        {
            get { return _geplanteFertigstellung; }
            set
            {
                // value is a Nullable<DateTime>, so Equals works even when it holds null: null
                // against null counts as equal and returns early, while null against a date counts
                // as a change.
                if (value.Equals(_geplanteFertigstellung))
                {
                    return;
                }
                _geplanteFertigstellung = value;
                OnPropertyChanged(nameof(GeplanteFertigstellung));
            }
        }

        public Adresse Liegenschaft
        {
            get { return _liegenschaft; }
            set
            {
                if (_liegenschaft == value)
                {
                    return;
                }

                if (_liegenschaft != null) _liegenschaft.PropertyChanged -= Liegenschaft_PropertyChanged;
                _liegenschaft = value;
                OnPropertyChanged(nameof(Liegenschaft));
                // Edits inside the address, such as a new Ort, reach listeners as a change of
                // Liegenschaft.
                _liegenschaft.PropertyChanged += Liegenschaft_PropertyChanged;
            }
        }

        public string LiegenschaftsName
        {
            get { return _liegenschaftsName; }
            set
            {
                if (_liegenschaftsName == value)
                {
                    return;
                }

                _liegenschaftsName = value;
                OnPropertyChanged(nameof(LiegenschaftsName));
            }
        }

        public MaterialOptionen Materialauszug
        {
            get { return _materialauszug; }
            set
            {
                if (_materialauszug == value)
                {
                    return;
                }
                _materialauszug = value;
                OnPropertyChanged(nameof(Materialauszug));
            }
        }

        public Kontaktdaten Planer
        {
            get { return _planer; }
            set
            {
                if (Equals(value, _planer))
                {
                    return;
                }

                if (_planer != null) _planer.PropertyChanged -= Planer_PropertyChanged;
                _planer = value;
                OnPropertyChanged(nameof(Planer));
                _planer.PropertyChanged += Planer_PropertyChanged;
            }
        }

        public string PlanungsPhase
        {
            get { return _planungsPhase; }
            set
            {
                if (value == _planungsPhase)
                {
                    return;
                }

                _planungsPhase = value;
                OnPropertyChanged(nameof(PlanungsPhase));
            }
        }

        /// <summary>
        /// The base64 text is written to XML as it is and decoded only when ProjektBild is read.
        /// </summary>
        [XmlElement("ProjectImageBase64")]
        public string ProjectImageBase64
        {
            get
            {
                return _projectImageBase64;
            }
            set
            {
                if (value == _projectImageBase64)
                {
                    return;
                }
                _projectImageBase64 = value;
                OnPropertyChanged(nameof(ProjectImageBase64));
            }
        }

        public string ProjektBeschreibung2
        {
            get { return _projektBeschreibung2; }
            set
            {
                if (value == _projektBeschreibung2)
                {
                    return;
                }
                _projektBeschreibung2 = value;
                OnPropertyChanged(nameof(ProjektBeschreibung2));
            }
        }

        public string ProjektBeschreibung3
        {
            get { return _projektBeschreibung3; }
            set
            {
                if (value == _projektBeschreibung3)
                {
                    return;
                }
                _projektBeschreibung3 = value;
                OnPropertyChanged(nameof(ProjektBeschreibung3));
            }
        }

        public string ProjektBezeichnung
        {
            get { return _projektBezeichnung; }
            set
            {
                if (_projektBezeichnung != value)
                {
                    _projektBezeichnung = value;
                    OnPropertyChanged(nameof(ProjektBezeichnung));
                }
            }
        }

        public string ProjektNummer
        {
            get { return _projektNummer; }
            set
            {
                if (_projektNummer != value)
                {
                    _projektNummer = value;
                    OnPropertyChanged(nameof(ProjektNummer));
                }
            }
        }

        public ToolInfo ToolInfo
        {
            get { return _toolInfo; }
            set
            {
                if (Equals(value, _toolInfo))
                {
                    return;
                }

                if (_toolInfo != null) _toolInfo.PropertyChanged -= ToolInfo_PropertyChanged;
                _toolInfo = value;
                OnPropertyChanged(nameof(ToolInfo));
                _toolInfo.PropertyChanged += ToolInfo_PropertyChanged;
            }
        }

        public string Sortiment
        {
            get { return _sortiment; }
            set
            {
                if (value == _sortiment)
                {
                    return;
                }

                _sortiment = value;
                OnPropertyChanged(nameof(Sortiment));
            }
        }

        /// <summary>
        /// Private and non-virtual, unlike the nested model classes; every setter passes an
        /// explicit name.
        /// </summary>
        private void Architekt_PropertyChanged(object s, PropertyChangedEventArgs e) => OnPropertyChanged(nameof(Architekt));

        private void BauAmt_PropertyChanged(object s, PropertyChangedEventArgs e) => OnPropertyChanged(nameof(BauAmt));

        private void Bauherr_PropertyChanged(object s, PropertyChangedEventArgs e) => OnPropertyChanged(nameof(Bauherr));

        private void BenutzerDefiniert_PropertyChanged(object s, PropertyChangedEventArgs e) => OnPropertyChanged(nameof(BenutzerDefiniert));

        private void Liegenschaft_PropertyChanged(object s, PropertyChangedEventArgs e) => OnPropertyChanged(nameof(Liegenschaft));

        private void Planer_PropertyChanged(object s, PropertyChangedEventArgs e) => OnPropertyChanged(nameof(Planer));

        private void ToolInfo_PropertyChanged(object s, PropertyChangedEventArgs e) => OnPropertyChanged(nameof(ToolInfo));

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
