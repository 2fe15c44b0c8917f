/*
 * Holds a property address as text fields and raises PropertyChanged only when a field really
 * changes, so bound views refresh on real edits. Each setter compares the new string with the
 * stored one by value and returns early when they match. Otherwise it stores the value and fires
 * the event with that property's name. HasData reads the backing fields directly to tell whether
 * any address part has been filled in.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.Common.ProjectData.Model
{
    public class Adresse : INotifyPropertyChanged
    {
        /// <summary>
        /// All text fields except _geoPosition start as empty strings, so a fresh instance reports
        /// HasData as false and its getters return empty text rather than null until null is
        /// assigned.
        /// </summary>
        private string _flurstueckNummer = string.Empty;
        private string _gemarkung = string.Empty;
        private string _geoPosition;
        private string _land = string.Empty;
        private string _ort = string.Empty;
        private string _postleitzahl = string.Empty;
        private string _straße = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;

        public string FlurstueckNummer
        {
            get { return _flurstueckNummer; }
            set
            {
                if (_flurstueckNummer == value)
                {
                    return;
                }
                _flurstueckNummer = value;
                OnPropertyChanged(nameof(FlurstueckNummer));

            }
        }

        public string Gemarkung
        {
            get { return _gemarkung; }
            set
            {
                if (_gemarkung == value)
                {
                    return;
                }
                _gemarkung = value;
                OnPropertyChanged(nameof(Gemarkung));

            }
        }

        /// <summary>
        /// GeoPosition starts as null and is not consulted by HasData, so an address with only
        /// GeoPosition set still reports no data.
        /// </summary>
        public string GeoPosition
        {
            get { return _geoPosition; }
            set
            {
                if (_geoPosition != value)
                {
                    _geoPosition = value;
                    OnPropertyChanged(nameof(GeoPosition));
                }
            }
        }

        /// <summary>
        /// True as soon as one of the six address fields is neither null nor empty; a new instance
        /// with only Ort assigned returns true, one with only GeoPosition assigned returns false.
        /// Being virtual, a derived type can replace the test.
        /// </summary>
        public virtual bool HasData
        {
            get
            {
                return !string.IsNullOrEmpty(_flurstueckNummer) ||
                       !string.IsNullOrEmpty(_land) ||
                       !string.IsNullOrEmpty(_gemarkung) ||
                       !string.IsNullOrEmpty(_ort) ||
                       !string.IsNullOrEmpty(_postleitzahl) ||
                       !string.IsNullOrEmpty(_straße);
            }
        }

        public string Land
        {
            get { return _land; }
            set
            {
                if (_land == value)
                {
                    return;
                }
                _land = value;
                OnPropertyChanged(nameof(Land));

            }
        }

        public string Ort
        {
            get { return _ort; }
            set
            {
                if (_ort == value)
                {
                    return;
                }
                _ort = value;
                OnPropertyChanged(nameof(Ort));

            }
        }

        public string Postleitzahl
        {
            get { return _postleitzahl; }
            set
            {
                if (_postleitzahl == value)
                {
                    return;
                }
                _postleitzahl = value;
                OnPropertyChanged(nameof(Postleitzahl));

            }
        }

        public string Straße
        {
            get { return _straße; }
            set
            {
                if (_straße == value)
                {
                    return;
                }
                _straße = value;
                OnPropertyChanged(nameof(Straße));

            }
        }

        /// <summary>
        /// The name usually comes from the nameof argument each setter passes; CallerMemberName
        /// fills it in only when a caller inside a property omits it.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
