/*
 * Consumer unit identified by a string id, with a maximum consumer count and a flag for
 * non-standard consumers. Each setter raises PropertyChanged only when the value changes. Equality
 * and hashing use the id alone, so lists and sets treat units with the same id as one unit.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    /// <summary>
    ///     Einheit, welche alle Nutzungsarten gemäß DIN1988 umfasst (Verbraucher).
    ///     Formel 12, 13 [Fachinformation Trinkwasser, Abwasser, Gas Berechnungsart des Spitzenvolumenstroms, Seite 11]
    /// </summary>
    /// <see cref="Nutzungsart" />
    [Serializable]
    public class Nutzungseinheit : INotifyPropertyChanged
    {
        private string _nutzungseinheitId;
        private bool _nonStandardVerbraucherBerücksichtigen;
        /// <summary>
        /// A new unit allows two consumers until the value is changed.
        /// </summary>
        private int _maxAnzahlVerbraucher = 2;

        public Nutzungseinheit()
        {
        }

        /// <summary>
        /// Going through the property also calls OnPropertyChanged, but no handler can be attached
        /// during construction.
        /// </summary>
        public Nutzungseinheit(string nutzungsEinheitId)
        {
            NutzungseinheitId = nutzungsEinheitId;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string NutzungseinheitId
        {
            get => _nutzungseinheitId;
            set
            {
                if (_nutzungseinheitId != value)
                {
                    _nutzungseinheitId = value;
                    OnPropertyChanged();
                }
            }
        }

        public int MaxAnzahlVerbraucher
        {
            get => _maxAnzahlVerbraucher;
            set
            {
                if (_maxAnzahlVerbraucher != value)
                {
                    _maxAnzahlVerbraucher = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool NonStandardVerbraucherBerücksichtigen
        {
            get => _nonStandardVerbraucherBerücksichtigen;
            set
            {
                if (_nonStandardVerbraucherBerücksichtigen != value)
                {
                    _nonStandardVerbraucherBerücksichtigen = value;
                    OnPropertyChanged();
                }
            }
        }

        public override string ToString() => NutzungseinheitId;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Nutzungseinheit other))
            {
                return false;
            }

            // String == compares by value and treats two null ids as equal.
            return NutzungseinheitId == other.NutzungseinheitId;
        }

        public override int GetHashCode()
        {
            // Mapping a null id to the empty string keeps hashing from throwing. A null id and an
            // empty id then hash alike without being equal, which hashing permits.
            return (NutzungseinheitId ?? string.Empty).GetHashCode();
        }
    }
}
