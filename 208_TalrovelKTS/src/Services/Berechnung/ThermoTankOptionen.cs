/*
 * Holds the storage-tank inputs and exposes them to WPF through change notification and through
 * IDataErrorInfo. The IDataErrorInfo indexer and Error are answered by a PropertyValidator built
 * for this object. The constructor sets the defaults through the setters first and creates the
 * validator last. The heating-side pressure stage lifts PN3 to PN6, and the tank count raises its
 * event on every assignment.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Talrovel.Common.Domaintypes;
using Talrovel.Ui.Wpf.Validation;

namespace Talrovel.KTS.Services.Berechnung
{
    public class ThermoTankOptionen : INotifyPropertyChanged, IDataErrorInfo
    {
        public ThermoTankOptionen()
        {
            SicherheitsZuschlag = Verhältnis.FromProzent(70);
            RücklaufPufferVolumen = Verhältnis.FromProzent(30);
            // Starts the tank count at the upper limit of four held in the constant below.
            SelectedAnzahlThermotanks = GeminiVorgabeAnzahlThermospeicherMax;
            ValidateEinströmgeschwindigkeit = true;

            // Created after the property defaults. Until this line runs, the indexer and Error
            // would throw a NullReferenceException.
            PropertyValidator = new PropertyValidator(this);
        }

        /// <summary>
        ///     Die Geminivorgabe vom Anzahl der Tankelemente des Thermotanks
        /// </summary>
        private const int GeminiVorgabeAnzahlThermospeicherMax = 4;

        private Verhältnis _rücklaufPufferVolumen;
        private int _selectedAnzahlThermotanks;
        private Verhältnis _sicherheitsZuschlag;

        /// <summary>
        /// The PN6 default is written to the field directly, so no event fires for it.
        /// </summary>
        private Druckstufe? _maximalHeizungsseitigerBetriebsdruckInBar = Druckstufe.PN6;
        public Druckstufe? MaximalHeizungsseitigerBetriebsdruckInBar
        {
            get
            {
                return _maximalHeizungsseitigerBetriebsdruckInBar;
            }
            set
            {
                // PN3 is never stored, because it is replaced by PN6 before the comparison.
                // Choosing PN3 while PN6 is set therefore changes nothing and raises no event.
                // Null passes through unchanged.
                if (value == Druckstufe.PN3)
                    value = Druckstufe.PN6;

                // Compared before the assignment so the event reports only a real change.
                var anpassung = _maximalHeizungsseitigerBetriebsdruckInBar != value;
                _maximalHeizungsseitigerBetriebsdruckInBar = value;

                if (anpassung)
                    OnPropertyChanged(nameof(MaximalHeizungsseitigerBetriebsdruckInBar));
            }
        }

        /// <summary>
        /// Excluded from both serializers, so it exists only because the constructor created it.
        /// Replacing it redirects all validation answers.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public PropertyValidator PropertyValidator { get; set; }

        /// <summary>
        ///     Der Pufferanteil bei der Berücksichtigung des Rücklaufs.
        /// </summary>
        public Verhältnis RücklaufPufferVolumen
        {
            get { return _rücklaufPufferVolumen; }
            set
            {
                if (_rücklaufPufferVolumen != value)
                {
                    _rücklaufPufferVolumen = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        ///     Die ausgewählte Anzahl an Thermotanks
        /// </summary>
        public int SelectedAnzahlThermotanks
        {
            get { return _selectedAnzahlThermotanks; }
            set
            {
                // Unlike the other setters there is no equality check, so every assignment raises
                // PropertyChanged, including one with the same value.
                _selectedAnzahlThermotanks = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        ///     Der Sicherheitszuschlag
        /// </summary>
        public Verhältnis SicherheitsZuschlag
        {
            get { return _sicherheitsZuschlag; }
            set
            {
                if (_sicherheitsZuschlag != value)
                {
                    _sicherheitsZuschlag = value;
                    OnPropertyChanged();
                }
            }
        }

        private bool _validateEinströmgeschwindigkeit;

        /// <summary>
        /// Whether the tank inflow-velocity rule checks the variants (on by default).
        /// </summary>
        public bool ValidateEinströmgeschwindigkeit
        {
            get { return _validateEinströmgeschwindigkeit; }
            set
            {
                if (_validateEinströmgeschwindigkeit != value)
                {
                    _validateEinströmgeschwindigkeit = value;
                    OnPropertyChanged();
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string this[string columnName]
        {
            // WPF passes the bound property name here, and the answer comes entirely from
            // PropertyValidator.
            get { return PropertyValidator.Validate(columnName); }
        }

        private string _festgelegteArtikelNummer;

        /// <summary>
        /// Die durch den Anwender festgelegte Artikelnummer. Wird keine zuverlässige Berechnung durchgeführt, kann der Nutzer hier die
        /// Artikelnummer manuell festlegen
        /// </summary>
        public string FestgelegteArtikelNummer
        {
            get { return _festgelegteArtikelNummer; }
            set
            {
                if (_festgelegteArtikelNummer != value)
                {
                    _festgelegteArtikelNummer = value;
                    OnPropertyChanged();
                }
            }
        }

        private int? _festgelegteAnzahl;
        /// <summary>
        /// Kept separate from SelectedAnzahlThermotanks. It stays null until assigned, because the
        /// constructor gives it no default.
        /// </summary>
        public int? FestgelegteAnzahl
        {
            get => _festgelegteAnzahl;
            set
            {
                if (_festgelegteAnzahl != value)
                {
                    _festgelegteAnzahl = value;
                    OnPropertyChanged();
                }
            }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        [Browsable(false)]
        public string Error
        {
            get { return PropertyValidator.Error; }
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
