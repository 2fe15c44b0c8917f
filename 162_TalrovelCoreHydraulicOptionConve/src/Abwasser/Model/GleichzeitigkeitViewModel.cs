/*
 * Provides an editable, bindable form of a simultaneity entry, with the same four values as
 * Gleichzeitigkeit but all settable. Only Abflusskennzahl raises PropertyChanged. The other
 * properties change without notice. Clone gives a separate copy, so edits to it leave the source
 * untouched.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model
{
    [Serializable]
    public class GleichzeitigkeitViewModel : INotifyPropertyChanged
    {
        private double _abflusskennzahl;
        public string AbflusskennzahlId { get; set; }
        public double Abflusskennzahl
        {
            get
            {
                return _abflusskennzahl;
            }
            set
            {
                _abflusskennzahl = value;
                // Raises the event on every assignment, even when the value is unchanged.
                // CallerMemberName supplies "Abflusskennzahl" as the name.
                OnPropertyChanged();
            }
        }
        public bool IstStandardGleichzeitigkeit { get; set; }
        public string DescriptionDisplayText { get; set; }

        public override string ToString() => string.Format("K {0:F1} - {1}", Abflusskennzahl, AbflusskennzahlId);
        public override bool Equals(object obj)
        {
            var other = obj as GleichzeitigkeitViewModel;
            if (other == null)
            {
                return false;
            }

            return AbflusskennzahlId.Equals(other.AbflusskennzahlId);
        }

        public override int GetHashCode() => AbflusskennzahlId.GetHashCode();

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With no subscribers the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The copy is shallow, but all four values are strings, doubles or bools. The event raised
        /// while the initializer sets Abflusskennzahl reaches no one, because the new object has no
        /// subscribers yet.
        /// </summary>
        public GleichzeitigkeitViewModel Clone()
        {
            return new GleichzeitigkeitViewModel
            {
                AbflusskennzahlId = AbflusskennzahlId,
                Abflusskennzahl = Abflusskennzahl,
                IstStandardGleichzeitigkeit = IstStandardGleichzeitigkeit,
                DescriptionDisplayText = DescriptionDisplayText,
            };
        }
    }
}
