/*
 * Gathers the whole cover sheet: contacts, property address, user fields, material options, dates,
 * texts and print switches. Setting a nested object stores it, announces the property, then
 * subscribes to the object's PropertyChanged, so any later inner edit is re-announced under the
 * owning property's name and a view needs to watch only this object. The constructor runs these
 * setters to build default parts, so a new sheet is already wired. XmlSerializer stores it under
 * the type name in ProjektDexblatt's ProjektDateiName, writing public read/write properties and
 * skipping the get-only BauherrBezeichnung.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Talrovel.Core.ProjectAndApplicationData.ProjectData
{
    [XmlType(TypeName = ProjektDateiName)]
    public class ProjektDeckblatt : INotifyPropertyChanged
    {
        private Adresse _liegenschaft;

        /// <summary>
        /// After storing and announcing, the setter subscribes, so later edits inside the contact
        /// are re-raised as "Bauherr".
        /// </summary>
        public Kontaktdaten Bauherr
        {
            get => _bauherr;
            set
            {
                if (_bauherr != value)
                {
                    if (_bauherr != null) _bauherr.PropertyChanged -= Bauherr_PropertyChanged;
                    _bauherr = value;
                    OnPropertyChanged();
                    _bauherr.PropertyChanged += Bauherr_PropertyChanged;
                }
            }
        }

        private Kontaktdaten _bauherr;

        private Kontaktdaten _planer;

        private Kontaktdaten _architekt;

        private Kontaktdaten _bauAmt;

        private MaterialOptionen _materialauszug;

        private DateTime? _datum;

        private string? _projektNummer;

        private string? _liegenschaftsName;

        private string? _planungsPhase;

        private DateTime? _geplanteFertigstellung;

        private string? _projektBeschreibung2;

        private string? _projektBeschreibung3;

        private BenutzerDefiniert? _benutzerDefiniert;

        /// <summary>
        /// Unlike the contacts, no forwarding is attached, so edits inside MaterialOptionen are not
        /// re-announced here; the constructor creates none, so this stays null until assigned.
        /// </summary>
        public MaterialOptionen Materialauszug
        {
            get => _materialauszug;
            set
            {
                if (_materialauszug != value)
                {
                    _materialauszug = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Joins Anrede, Vorname and Name with single spaces: "Dr.", "A", "B" gives "Dr. A B", and
        /// a null part becomes empty, so "Dr.", null, "B" gives "Dr.  B" with two spaces. It raises
        /// no event of its own, so a view must re-read it when Bauherr is announced.
        /// </summary>
        public string BauherrBezeichnung => string.Join(" ", Bauherr.Anrede, Bauherr.Vorname, Bauherr.Name);

        /// <summary>
        /// Has no field of its own: it reads and writes Planer.Name, so Planer must be non-null,
        /// and it is serialized next to Planer holding the same text.
        /// </summary>
        public string Bearbeiter
        {
            get => Planer.Name;
            set
            {
                if (Bearbeiter != value)
                {
                    Planer.Name = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Backed by _projektBeschreibung1, so Bemerkung is the first of three description texts
        /// alongside ProjektBeschreibung2 and 3.
        /// </summary>
        public string Bemerkung
        {
            get => _projektBeschreibung1;
            set
            {
                if (_projektBeschreibung1 == value)
                {
                    return;
                }

                _projektBeschreibung1 = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Plain auto-property: changing it raises no PropertyChanged.
        /// </summary>
        public string? Sachbearbeiter { get; set; } = string.Empty;

        public DateTime? Datum
        {
            get => _datum;
            // No equality check: every assignment raises, even with the same date.
            set
            {
                _datum = value;
                OnPropertyChanged();
            }
        }

        public Adresse Liegenschaft
        {
            get => _liegenschaft;
            set
            {
                if (_liegenschaft != value)
                {
                    if (_liegenschaft != null) _liegenschaft.PropertyChanged -= Liegenschaft_PropertyChanged;
                    _liegenschaft = value;
                    OnPropertyChanged();
                    _liegenschaft.PropertyChanged += Liegenschaft_PropertyChanged;
                }
            }
        }

        public string? ProjektBezeichnung
        {
            get => _projektBezeichnung;
            set
            {
                if (_projektBezeichnung != value)
                {
                    _projektBezeichnung = value;
                    OnPropertyChanged();
                }
            }
        }

        public string? ProjektNummer
        {
            get => _projektNummer;
            set
            {
                if (_projektNummer != value)
                {
                    _projektNummer = value;
                    OnPropertyChanged();
                }
            }
        }

        public string? LiegenschaftsName
        {
            get => _liegenschaftsName;
            set
            {
                if (_liegenschaftsName == value)
                {
                    return;
                }

                _liegenschaftsName = value;
                OnPropertyChanged();
            }
        }

        public DateTime? GeplanteFertigstellung
        {
            get => _geplanteFertigstellung;
            set
            {
                // Nullable Equals handles a null value without throwing: null equals null, and
                // null never equals a set date.
                if (value.Equals(_geplanteFertigstellung))
                {
                    return;
                }

                _geplanteFertigstellung = value;
                OnPropertyChanged();
            }
        }

        public string? PlanungsPhase
        {
            get => _planungsPhase;
            set
            {
                if (value == _planungsPhase)
                {
                    return;
                }

                _planungsPhase = value;
                OnPropertyChanged();
            }
        }

        public string? ProjektBeschreibung2
        {
            get => _projektBeschreibung2;
            set
            {
                if (value == _projektBeschreibung2)
                {
                    return;
                }

                _projektBeschreibung2 = value;
                OnPropertyChanged();
            }
        }

        public string? ProjektBeschreibung3
        {
            get => _projektBeschreibung3;
            set
            {
                if (value == _projektBeschreibung3)
                {
                    return;
                }

                _projektBeschreibung3 = value;
                OnPropertyChanged();
            }
        }

        public BenutzerDefiniert? BenutzerDefiniert
        {
            get => _benutzerDefiniert;
            set
            {
                if (Equals(value, _benutzerDefiniert))
                {
                    return;
                }

                if (_benutzerDefiniert != null) _benutzerDefiniert.PropertyChanged -= BenutzerDefiniert_PropertyChanged;
                _benutzerDefiniert = value;
                OnPropertyChanged();
                // Same forwarding as Bauherr: edits to any of the eight pairs are re-raised as
                // "BenutzerDefiniert".
                if (_benutzerDefiniert != null) _benutzerDefiniert.PropertyChanged += BenutzerDefiniert_PropertyChanged;
            }
        }

        public Kontaktdaten BauAmt
        {
            get => _bauAmt;
            set
            {
                if (Equals(value, _bauAmt))
                {
                    return;
                }

                if (_bauAmt != null) _bauAmt.PropertyChanged -= BauAmt_PropertyChanged;
                _bauAmt = value;
                OnPropertyChanged();
                _bauAmt.PropertyChanged += BauAmt_PropertyChanged;
            }
        }

        public Kontaktdaten Architekt
        {
            get => _architekt;
            set
            {
                if (Equals(value, _architekt))
                {
                    return;
                }

                if (_architekt != null) _architekt.PropertyChanged -= Architekt_PropertyChanged;
                _architekt = value;
                OnPropertyChanged();
                _architekt.PropertyChanged += Architekt_PropertyChanged;
            }
        }

        public Kontaktdaten Planer
        {
            get => _planer;
            set
            {
                if (Equals(value, _planer))
                {
                    return;
                }

                if (_planer != null) _planer.PropertyChanged -= Planer_PropertyChanged;
                _planer = value;
                OnPropertyChanged();
                _planer.PropertyChanged += Planer_PropertyChanged;
            }
        }

        /// <summary>
        /// Used as the XmlType name, so renaming the constant changes the XML type name that is
        /// written and expected when reading.
        /// </summary>
        public const string ProjektDateiName = "ProjectDeckblatt";

        private string _projektBezeichnung = string.Empty;

        private string? _projektBeschreibung1 = string.Empty;

        /// <summary>
        /// The six print switches are plain auto-properties that start as true; toggling one raises
        /// no event.
        /// </summary>
        public bool ProjektUndLiegenschaftsDatenDrucken { get; set; } = true;

        public bool BauHerrDatenDrucken { get; set; } = true;

        public bool BauAmtDatenDrucken { get; set; } = true;

        public bool ArchitektDatenDrucken { get; set; } = true;

        public bool PlanerDatenDrucken { get; set; } = true;

        public bool BenutzerDefinierteDatenDrucken { get; set; } = true;

        /// <summary>
        /// Goes through the property setters rather than the fields, so each part gets its
        /// forwarding subscription; the events raised here reach no one, since nothing can
        /// subscribe before construction ends.
        /// </summary>
        public ProjektDeckblatt()
        {
            Bauherr = new Kontaktdaten();
            Planer = new Kontaktdaten();
            Architekt = new Kontaktdaten();
            BauAmt = new Kontaktdaten();
            // Land is set from the name of the Länder enum value, replacing the default text in
            // Adresse.
            Liegenschaft = new Adresse
            {
                Land = Länder.Deutschland.ToString()
            };

            // Local current time, including the time of day.
            Datum = DateTime.Now;
            BenutzerDefiniert = new BenutzerDefiniert();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Private and non-virtual, unlike in the nested classes; the forwarding lambdas pass
        /// explicit names, so inner events surface under the owner's property name.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Bauherr_PropertyChanged(object? s, PropertyChangedEventArgs e) => OnPropertyChanged(nameof(Bauherr));

        private void Liegenschaft_PropertyChanged(object? s, PropertyChangedEventArgs e) => OnPropertyChanged(nameof(Liegenschaft));

        private void BenutzerDefiniert_PropertyChanged(object? s, PropertyChangedEventArgs e) => OnPropertyChanged(nameof(BenutzerDefiniert));

        private void BauAmt_PropertyChanged(object? s, PropertyChangedEventArgs e) => OnPropertyChanged(nameof(BauAmt));

        private void Architekt_PropertyChanged(object? s, PropertyChangedEventArgs e) => OnPropertyChanged(nameof(Architekt));

        private void Planer_PropertyChanged(object? s, PropertyChangedEventArgs e) => OnPropertyChanged(nameof(Planer));

        private string? _sortiment;

        /// <summary>
        /// Id of the product assortment the project was planned with, e.g. "DE".
        /// </summary>
        public string? Sortiment
        {
            get => _sortiment;
            set
            {
                if (_sortiment != value)
                {
                    _sortiment = value;
                    OnPropertyChanged();
                }
            }
        }
    }
}
