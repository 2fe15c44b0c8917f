/*
 * Holds the heat-exchanger-box inputs behind change notification: each setter stores a value and
 * raises PropertyChanged only when it differs, except the two choice-list properties, which always
 * raise. The minimum and maximum box counts are coupled, because setting one rebuilds the list of
 * choices offered for the other, so a form bound to both offers only values that keep the minimum
 * at or below the maximum. The constructor assigns every default through the setters, and that is
 * what first fills the two choice lists. Temperatures and pressure loss are nullable, so callers
 * reading .Value need them set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.KTS.ObjectModel;

namespace Talrovel.KTS.Services.Berechnung
{
    /// <summary>
    ///     Die Eingabeoptionen für die Thermoboxauslegung
    /// </summary>
    public class ThermoBoxOptionen : INotifyPropertyChanged
    {
        private const ThermoBoxAusführung DefaultThermoBoxAusführung = ThermoBoxAusführung.VollEdelstahl;
        private static readonly Temperatur DefaultTemperaturPwc = Temperatur.FromGradC(10);
        private static readonly Temperatur DefaultTemperaturPwh = Temperatur.FromGradC(60);
        /// <summary>
        /// The maximum choices built in SelectedMindestAnzahlThermoboxen end at a literal 5 that
        /// matches this value, so changing one without the other makes the two lists disagree.
        /// </summary>
        private const int DefaultMaximalAnzahlThermoboxen = 5;
        private const int DefaultMindestAnzahlThermoboxen = 1;

        /// <summary>
        /// Choice lists for the two count pickers. They stay null until the constructor's count
        /// setters fill them.
        /// </summary>
        private IEnumerable<int> _anzahlThermoboxenMax;
        private IEnumerable<int> _anzahlThermoboxenMin;

        private Druck? _maximalerDruckVerlust;
        private int _selectedMaximalAnzahlThermoboxen;
        private int _selectedMindestAnzahlThermoboxen;
        private Volumenstrom? _spitzenvolumenstromNachDin;
        private Temperatur? _temperaturPwc;
        private Temperatur? _temperaturPwh;
        private ThermoBoxAusführung _thermoBoxAusführung;

        public ThermoBoxOptionen()
        {
            // Order matters here. The maximum of 5 is set first and fills the minimum choices with
            // 1..5. The minimum of 1 then fills the maximum choices with 1..5. Because both fields
            // start at 0, both setters see a change and build their lists.
            SelectedThermoBoxAusführung = DefaultThermoBoxAusführung;
            SelectedMaximalAnzahlThermoboxen = DefaultMaximalAnzahlThermoboxen;
            SelectedMindestAnzahlThermoboxen = DefaultMindestAnzahlThermoboxen;
            TemperaturPWC = DefaultTemperaturPwc;
            TemperaturPWH = DefaultTemperaturPwh;
            MaximalerDruckVerlust = Druck.FromHPa(800);
        }

        /// <summary>
        ///     Die Obergrenze des maximalen Druckverlustes
        /// </summary>
        public static readonly DruckVerlust ObergrenzeMaximalerDruckVerlust = DruckVerlust.FromHPa(2000);

        [XmlIgnore]
        [IgnoreDataMember]
        public IEnumerable<int> AvailableMaximalAnzahlThermoboxen
        {
            get { return _anzahlThermoboxenMax; }
            set
            {
                _anzahlThermoboxenMax = value;
                OnPropertyChanged();
            }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public IEnumerable<int> AvailableMindestAnzahlThermoboxen
        {
            get { return _anzahlThermoboxenMin; }
            set
            {
                _anzahlThermoboxenMin = value;
                OnPropertyChanged();
            }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public IEnumerable<ThermoBoxAusführung> AvailableThermoBoxAusführungen
        {
            // Builds a new list on every read, holding all enum values in declaration order, so it
            // needs no backing field and is excluded from serialization.
            get { return Enum.GetValues(typeof(ThermoBoxAusführung)).Cast<ThermoBoxAusführung>().ToList(); }
        }

        public Druck? MaximalerDruckVerlust
        {
            get { return _maximalerDruckVerlust; }
            set
            {
                if (_maximalerDruckVerlust != value)
                {
                    _maximalerDruckVerlust = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Converts through bar into the DruckVerlust type. With the default of 800 hPa this gives
        /// 0.8 bar. Throws InvalidOperationException if MaximalerDruckVerlust is null.
        /// </summary>
        internal DruckVerlust GetMaximalerDruckVerlust()
        {
            return DruckVerlust.FromBar(MaximalerDruckVerlust.Value.InBar);
        }

        public int SelectedMaximalAnzahlThermoboxen
        {
            get { return _selectedMaximalAnzahlThermoboxen; }
            set
            {
                // Assigning the current value does nothing, so the minimum choices are rebuilt
                // only on a real change.
                if (value != _selectedMaximalAnzahlThermoboxen)
                {
                    _selectedMaximalAnzahlThermoboxen = value;
                    // Minimum choices run from 1 to the new maximum, so a maximum of 3 gives 1, 2,
                    // 3. A maximum of 0 gives an empty list, and a negative one makes
                    // Enumerable.Range throw. The list's event fires before this property's own
                    // event.
                    AvailableMindestAnzahlThermoboxen = Enumerable.Range(1, _selectedMaximalAnzahlThermoboxen);

                    OnPropertyChanged();
                }
            }
        }

        public int SelectedMindestAnzahlThermoboxen
        {
            get { return _selectedMindestAnzahlThermoboxen; }
            set
            {
                if (value != _selectedMindestAnzahlThermoboxen)
                {
                    _selectedMindestAnzahlThermoboxen = value;
                    // Maximum choices run from the minimum up to 5, with a count of 5 - min + 1. A
                    // minimum of 3 gives Range(3, 3) = 3, 4, 5, and a minimum of 5 gives just 5. A
                    // minimum of 6 yields an empty list, and any larger value makes the count
                    // negative so Enumerable.Range throws.
                    AvailableMaximalAnzahlThermoboxen = Enumerable.Range(_selectedMindestAnzahlThermoboxen,
                                                                         5 - _selectedMindestAnzahlThermoboxen + 1);

                    OnPropertyChanged();
                }
            }
        }

        public ThermoBoxAusführung SelectedThermoBoxAusführung
        {
            get { return _thermoBoxAusführung; }
            set
            {
                if (_thermoBoxAusführung != value)
                {
                    _thermoBoxAusführung = value;
                    OnPropertyChanged();
                }
            }
        }

        public Volumenstrom? SpitzenvolumenstromNachDIN
        {
            get { return _spitzenvolumenstromNachDin; }
            set
            {
                if (_spitzenvolumenstromNachDin != value)
                {
                    _spitzenvolumenstromNachDin = value;
                    OnPropertyChanged();
                }
            }
        }


        /// <summary>
        ///     Die Sekundärsystem-Wasserkalttemperatur
        /// </summary>
        public Temperatur? TemperaturPWC
        {
            get { return _temperaturPwc; }
            set
            {
                if (_temperaturPwc != value)
                {
                    _temperaturPwc = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        ///     Die Sekundärsystem-Warmwasser-Temperatur
        /// </summary>
        public Temperatur? TemperaturPWH
        {
            get { return _temperaturPwh; }
            set
            {
                if (_temperaturPwh != value)
                {
                    _temperaturPwh = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Only set and read through its property; no calculation in this class uses it.
        /// </summary>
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

        private bool _spülbar;

        /// <summary>
        /// Die Thermobox soll spülbar sein. Stored with the document; neither the variant search nor the
        /// product data read it.
        /// </summary>
        public bool Spülbar
        {
            get { return _spülbar; }
            set
            {
                if (_spülbar != value)
                {
                    _spülbar = value;
                    OnPropertyChanged();
                }
            }
        }

        private bool _bacNet;

        /// <summary>
        /// Benötigt ein BACnet System. Stored with the document; neither the variant search nor the
        /// product data read it.
        /// </summary>
        public bool BacNet
        {
            get { return _bacNet; }
            set
            {
                if (_bacNet != value)
                {
                    _bacNet = value;
                    OnPropertyChanged();
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName lets each setter report its own property name without passing it. With
        /// no subscribers nothing happens.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
