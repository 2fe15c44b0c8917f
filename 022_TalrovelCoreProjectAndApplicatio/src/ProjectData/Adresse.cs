/*
 * Holds one postal address plus its land-register parcel, and announces each change so bound
 * views, or an owner subscribed to PropertyChanged, can refresh. Every setter follows the same
 * pattern: compare with the stored value, return on equality, otherwise store the new value and
 * raise the event with the property's name.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.Core.ProjectAndApplicationData.ProjectData
{
    public class Adresse : INotifyPropertyChanged
    {
        public string Land
        {
            get => _land;
            set
            {
                // String == compares content ordinally, so assigning equal text raises nothing;
                // null equals only null.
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
            get => _ort;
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
            get => _postleitzahl;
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
            get => _straße;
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

        public string Gemarkung
        {
            get => _gemarkung;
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
        /// Kept as text, so leading zeros or separators in the parcel number stay exactly as
        /// entered.
        /// </summary>
        public string FlurstueckNummer
        {
            get => _flurstueckNummer;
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

        /// <summary>
        /// The setters here pass nameof explicitly, so the caller-name default is never used; with
        /// no subscribers the null-conditional makes this a no-op.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Land starts as "Deutschland"; the other fields start as empty strings, so a fresh
        /// address reads as empty text rather than null.
        /// </summary>
        private string _land = "Deutschland";

        private string? _ort = string.Empty;

        private string? _postleitzahl = string.Empty;

        private string? _straße = string.Empty;

        private string? _gemarkung = string.Empty;

        private string? _flurstueckNummer = string.Empty;
    }
}
