/*
 * Holds the selectable thermobox settings: the execution type, minimum and maximum box counts,
 * PWC/PWH temperatures, a maximum pressure loss and flags. The constructor assigns defaults
 * through the property setters. Setting the maximum count rebuilds
 * AvailableMindestAnzahlThermoboxen as 1 to that maximum, so the default of 5 gives choices 1 to
 * 5. Both Available lists are excluded from XML and data-contract serialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.KTS.Contracts.Options
{
    public class ThermoBoxOptionen
    {
        private const int DefaultMaximalAnzahlThermoboxen = 5;
        private const int DefaultMindestAnzahlThermoboxen = 1;

        /// <summary>
        /// Fixed upper bound of 2000 hPa for the maximum pressure loss. The constructor default of
        /// 800 hPa lies below it.
        /// </summary>
        public static readonly DruckVerlust ObergrenzeMaximalerDruckVerlust = DruckVerlust.FromHPa(2000);

        private const ThermoBoxAusführung DefaultThermoBoxAusführung = ThermoBoxAusführung.VollEdelstahl;

        /// <summary>
        /// Starts at 0, so the constructor's assignment of 5 counts as a change and builds the
        /// first range.
        /// </summary>
        private int _selectedMaximalAnzahlThermoboxen;
        private int _selectedMindestAnzahlThermoboxen;

        /// <summary>
        /// Static defaults are initialized before any instance constructor runs, so their place at
        /// the end of the class does not matter.
        /// </summary>
        public ThermoBoxOptionen()
        {
            SelectedThermoBoxAusführung = DefaultThermoBoxAusführung;
            SelectedMaximalAnzahlThermoboxen = DefaultMaximalAnzahlThermoboxen;
            SelectedMindestAnzahlThermoboxen = DefaultMindestAnzahlThermoboxen;
            TemperaturPWC = DefaultTemperaturPwc;
            TemperaturPWH = DefaultTemperaturPwh;
            MaximalerDruckVerlust = DruckVerlust.FromHPa(800); // aktueller Default
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public IEnumerable<int> AvailableMindestAnzahlThermoboxen { get; set; }

        /// <summary>
        /// Builds a new list on every read. It holds each enum value, ordered by underlying value.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public IEnumerable<ThermoBoxAusführung> AvailableThermoBoxAusführungen =>
            Enum.GetValues(typeof(ThermoBoxAusführung))
                .Cast<ThermoBoxAusführung>()
                .ToList();

        /// <summary>
        /// Artikelnummer für die zwingend anzubieten ist (lt. PL und VM)
        /// </summary>
        public string FestgelegteArtikelNummer { get; set; }

        /// <summary>
        /// Maximaler Druckverlust bis zur Unterstation die an die entsprechende Thermobox angeschlossen ist
        /// Wird genutzt um die gewünschten Förderhöhe der primär Pumpe zu plausibilitäsieren
        /// </summary>
        public DruckVerlust? MaximalerDruckVerlust { get; set; }

        /// <summary>
        /// A value of 0 yields an empty choice list. A negative value makes Enumerable.Range throw
        /// ArgumentOutOfRangeException after the field has already been stored.
        /// </summary>
        public int SelectedMaximalAnzahlThermoboxen
        {
            get => _selectedMaximalAnzahlThermoboxen;
            set
            {
                // An unchanged value keeps the existing list instance.
                if (value != _selectedMaximalAnzahlThermoboxen)
                {
                    _selectedMaximalAnzahlThermoboxen = value;

                    // The range is lazy and counts from 1, e.g. a maximum of 3 gives 1, 2, 3.
                    AvailableMindestAnzahlThermoboxen = Enumerable
                        .Range(1, _selectedMaximalAnzahlThermoboxen);
                }
            }
        }

        /// <summary>
        /// Not checked against the maximum or the available range.
        /// </summary>
        public int SelectedMindestAnzahlThermoboxen
        {
            get => _selectedMindestAnzahlThermoboxen;
            set
            {
                if (value != _selectedMindestAnzahlThermoboxen)
                {
                    _selectedMindestAnzahlThermoboxen = value;
                }
            }
        }

        public ThermoBoxAusführung SelectedThermoBoxAusführung { get; set; }

        public bool Spülbar { get; set; }

        /// <summary>
        /// Benötigt ein BACnet System
        /// </summary>
        public bool BacNet { get; set; }

        public Volumenstrom? SpitzenvolumenstromNachDIN { get; set; }

        public Temperatur? TemperaturPWC { get; set; }

        public Temperatur? TemperaturPWH { get; set; }

        private static readonly Temperatur DefaultTemperaturPwc = Temperatur.FromGradC(10);

        private static readonly Temperatur DefaultTemperaturPwh = Temperatur.FromGradC(60);
    }
}
