/*
 * Models the building and its flats for the demand index. Gebäude holds the flats and Wohnung
 * holds its tap points. Both hook the PropertyChanged event of every item added to their
 * collection, so a change on a tap is re-raised by its flat and then by the building, each time
 * under the name "Wohnungen". The occupancy table and the per-flat values derived from it are
 * filled in by BedarfskennzahlBerechnungsService, and only the entered data is serialized.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Talrovel.Ui.Wpf.Validation;
using System.Collections.ObjectModel;

namespace Talrovel.KTS.Services.Bedarfsermittlung.Din4708.Bedarfskennzahl
{
    public class Gebäude : INotifyPropertyChanged
    {
        /// <summary>
        /// The handler is attached before any flat exists, so every flat added later gets its
        /// PropertyChanged hooked, including flats added directly through Wohnungen.
        /// </summary>
        public Gebäude()
        {
            BedarfsKennZahl = 0;
            Wohnungen = new ObservableCollection<Wohnung>();

            Wohnungen.CollectionChanged += Wohnungen_CollectionChanged;
        }

        /// <summary>
        /// A plain property that raises no event; BerechneBedarfskennzahl returns its result
        /// without writing it here.
        /// </summary>
        public double BedarfsKennZahl { get; set; }

        /// <summary>
        /// Only the collection created in the constructor is watched; a collection assigned through
        /// this setter has no CollectionChanged handler.
        /// </summary>
        public ObservableCollection<Wohnung> Wohnungen { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Adding through the collection hooks the flat. This method also raises "Wohnungen", which
        /// a direct Wohnungen.Add does not.
        /// </summary>
        public void AddWohnung(Wohnung wohnung)
        {
            Wohnungen.Add(wohnung);
            OnPropertyChanged("Wohnungen");
        }

        public void RemoveWohnung(Wohnung wohnung)
        {
            // Unhooks first, because Wohnungen_CollectionChanged looks only at NewItems and never
            // detaches a removed flat.
            wohnung.PropertyChanged -= wohung_PropertyChanged;
            Wohnungen.Remove(wohnung);
            OnPropertyChanged("Wohnungen");
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Wohnungen_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                // OfType skips any item that is not a Wohnung instead of throwing on the cast.
                foreach (Wohnung wohnung in e.NewItems.OfType<Wohnung>())
                {
                    wohnung.PropertyChanged += wohung_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Any property name of the flat is folded into one "Wohnungen" notification for the
        /// building.
        /// </summary>
        private void wohung_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged("Wohnungen");
        }
    }

    public class Wohnung : INotifyPropertyChanged, IDataErrorInfo
    {
        /// <summary>
        /// Default occupancy per room count, read by BerechneWohnung at the integer value of
        /// RaumZahl, e.g. index 4 gives 2.7. A value outside 0 to 12 throws
        /// IndexOutOfRangeException there.
        /// </summary>
        public static readonly double[] BelegungsZahlen =
        {
            2.0, 2.0, 2.0, 2.3, 2.7, 3.1, 3.5, 3.9, 4.3, 4.6, 5.0, 5.4, 5.6
        };

        private double _belegungsZahl;
        private string _bemerkungWohnung;
        private int _lfdWohnungsNr;
        private double _mindestBelegungsZahl;
        private double _produktWohungsZahlUndBelegungsZahl;
        private RaumZahl _raumZahl;
        private int _wohnungsZahl;
        private double _zapfstellenBedarf;
        private double _zapfstellenBedarfProBelegung;

        public Wohnung()
        {
            // The collection and its handler come first, so taps added by the other constructor
            // get hooked.
            Zapfstellen = new ObservableCollection<Zapfstelle>();
            Zapfstellen.CollectionChanged += Zapfstellen_CollectionChanged;

            RaumZahl = RaumZahl.EinZimmer;
            WohnungsZahl = 1;
            // Both start at 2.0, the table's first value. For RaumZahl values 0 to 2, the first
            // BerechneWohnung therefore leaves the entered occupancy alone.
            BelegungsZahl = 2.0;
            MindestBelegungsZahl = 2.0;
            BemerkungWohnung = "";

            PropertyValidator = new PropertyValidator(this);
        }

        public Wohnung(RaumZahl raumZahl, int wohnungsZahl, double belegungsZahl, IEnumerable<Zapfstelle> zapfStellen,
            string bemerkungWohnung = "") : this()
        {
            RaumZahl = raumZahl;
            WohnungsZahl = wohnungsZahl;
            BelegungsZahl = belegungsZahl;
            BemerkungWohnung = bemerkungWohnung;

            // Each tap goes through AddZapfstelle, so it is hooked and raises "Wohnungen"; a null
            // sequence throws NullReferenceException.
            foreach (Zapfstelle zapfstelle in zapfStellen)
            {
                AddZapfstelle(zapfstelle);
            }
        }

        /// <summary>
        /// Besides this range, the indexer rejects values below MindestBelegungsZahl.
        /// </summary>
        [Range(1, 100, ErrorMessage = "Die Belegungszahl muss zwischen 1 und 100 liegen.")]
        public double BelegungsZahl
        {
            get { return _belegungsZahl; }
            set
            {
                if (_belegungsZahl != value)
                {
                    _belegungsZahl = value;
                    OnPropertyChanged();
                }
            }
        }

        public string BemerkungWohnung
        {
            get { return _bemerkungWohnung; }
            set
            {
                if (_bemerkungWohnung != value)
                {
                    _bemerkungWohnung = value;
                    OnPropertyChanged();
                }
            }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public int LfdWohnungsNr
        {
            get { return _lfdWohnungsNr; }
            set
            {
                if (_lfdWohnungsNr != value)
                {
                    _lfdWohnungsNr = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Overwritten by BerechneWohnung with the table value for RaumZahl. It is not serialized,
        /// so it is 2.0 again after loading.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public double MindestBelegungsZahl
        {
            get { return _mindestBelegungsZahl; }
            set
            {
                if (_mindestBelegungsZahl != value)
                {
                    _mindestBelegungsZahl = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// WohnungsZahl times BelegungsZahl, set by BerechneWohnung; e.g. 3 flats of 2.7 persons
        /// give 8.1.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public double ProduktWohungsZahlUndBelegungsZahl
        {
            get { return _produktWohungsZahlUndBelegungsZahl; }
            set
            {
                if (_produktWohungsZahlUndBelegungsZahl != value)
                {
                    _produktWohungsZahlUndBelegungsZahl = value;
                    OnPropertyChanged();
                }
            }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public PropertyValidator PropertyValidator { get; set; }

        public RaumZahl RaumZahl
        {
            get { return _raumZahl; }
            set
            {
                if (_raumZahl != value)
                {
                    _raumZahl = value;
                    OnPropertyChanged();
                }
            }
        }

        [Range(1, 100, ErrorMessage = "Die Wohnungszahl muss zwischen 1 und 100 liegen.")]
        public int WohnungsZahl
        {
            get { return _wohnungsZahl; }
            set
            {
                if (_wohnungsZahl != value)
                {
                    _wohnungsZahl = value;
                    OnPropertyChanged();
                }
            }
        }

        public ObservableCollection<Zapfstelle> Zapfstellen { get; set; }

        /// <summary>
        /// Sum of GesamtZapfstellenBedarf over the taps, written by BerechneBedarfskennzahl; the
        /// per-occupancy property below holds the matching sum.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public double ZapfstellenBedarf
        {
            get { return _zapfstellenBedarf; }
            set
            {
                if (_zapfstellenBedarf != value)
                {
                    _zapfstellenBedarf = value;
                    OnPropertyChanged();
                }
            }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public double ZapfstellenBedarfProBelegung
        {
            get { return _zapfstellenBedarfProBelegung; }
            set
            {
                if (_zapfstellenBedarfProBelegung != value)
                {
                    _zapfstellenBedarfProBelegung = value;
                    OnPropertyChanged();
                }
            }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public string Error
        {
            get { return PropertyValidator.Error; }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public string this[string columnName]
        {
            get
            {
                // Only BelegungsZahl is checked here. E.g. a minimum of 2.7 and an entered 2.3
                // yield the message and set PropertyValidator.IsValid to false.
                if ("BelegungsZahl" == columnName)
                {
                    if (BelegungsZahl < MindestBelegungsZahl)
                    {
                        PropertyValidator.IsValid = false;
                        return string.Format("Die Belegungszahl mindestens '{0}' betragen",
                            MindestBelegungsZahl);
                    }
                }
                return string.Empty;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void AddZapfstelle(Zapfstelle zapfstelle)
        {
            Zapfstellen.Add(zapfstelle);
            // Raised under "Wohnungen", the same name the tap relay uses.
            OnPropertyChanged("Wohnungen");
        }

        public void RemoveZapfstelle(Zapfstelle zapfstelle)
        {
            // Detached by hand because Zapfstellen_CollectionChanged handles only added items.
            zapfstelle.PropertyChanged -= wohung_PropertyChanged;
            Zapfstellen.Remove(zapfstelle);
            OnPropertyChanged("Wohnungen");
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Relays a tap's change, whatever its property name, as "Wohnungen"; Gebäude then relays
        /// it again.
        /// </summary>
        private void wohung_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged("Wohnungen");
        }

        private void Zapfstellen_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Zapfstelle zapfstelle in e.NewItems.OfType<Zapfstelle>())
                {
                    zapfstelle.PropertyChanged += wohung_PropertyChanged;
                }
            }
        }
    }
}
