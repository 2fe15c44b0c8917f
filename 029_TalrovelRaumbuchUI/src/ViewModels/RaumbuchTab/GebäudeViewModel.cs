/*
 * Edit model for one building row in the building grid. Name reads and writes the wrapped building
 * directly, while a change of building number replaces the whole building in the room book with a
 * copy carrying the new Id, after checking that the number is free. Every notification also goes
 * to the callback from the owning list view model, which raises RaumbuchEdited there, so changing
 * the Id reports Gebäude, Name and GebäudeId in turn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;

namespace Talrovel.Raumbuch.UI.ViewModels.RaumbuchTab
{
    public class GebäudeViewModel : INotifyPropertyChanged
    {
        private int _gebäudeId;
        private Modell.GebäudeStruktur.Gebäude _gebäude;
        private readonly Action<GebäudeViewModel, string> _onGebäudeViewModelPropertyChanged;
        public Modell.GebäudeStruktur.Raumbuch Raumbuch { get; }
        public Gebäude Gebäude
        {
            get => _gebäude;
            set 
            {
                if (Equals(value, _gebäude)) return; 
                _gebäude = value; 
                OnPropertyChanged();
                OnPropertyChanged(nameof(Name));
            }
        }

        public string Name
        {
            // Read from whichever building is current, so after an Id change it reflects the copy.
            get => Gebäude.Name;
            set
            {
                if (Gebäude.Name == value) return;
                Gebäude.Name = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The change is raised even when the new number is refused, so the grid reads the old
        /// _gebäudeId back and the cell reverts.
        /// </summary>
        public int GebäudeId
        {
            get => _gebäudeId;
            set
            {
                if (value == _gebäudeId) return;
                if (ÄndereGebäudeId(value))
                {
                    _gebäudeId = value;
                }
                OnPropertyChanged();
            }
        }

        private bool ÄndereGebäudeId(int neuerWert)
        {
            //Takes care of recursive calls to ÄndereGebäudeId
            if (neuerWert == Gebäude.Id) return false;

            if (Raumbuch.ExistiertGebäude(neuerWert))
            {
                MessageBox.Show($"Die Gebäudenummer '{neuerWert}' ist bereits vergeben.",
                    "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // The model returns a new building object; assigning it through the setter notifies
            // both Gebäude and Name.
            Gebäude = Raumbuch.ErsetzeGebäudeDurchKopieMitNeuerId(Gebäude, neuerWert);
            return true;
        }

        public GebäudeViewModel(Modell.GebäudeStruktur.Raumbuch raumbuch, Modell.GebäudeStruktur.Gebäude gebäude,
            Action<GebäudeViewModel, string> onGebäudeViewModelPropertyChanged)
        {
            Raumbuch = raumbuch;
            _gebäude = gebäude;
            _onGebäudeViewModelPropertyChanged = onGebäudeViewModelPropertyChanged;
            _gebäudeId = gebäude.Id;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            // The callback is invoked without a null check, so a callback must always be passed to
            // the constructor.
            _onGebäudeViewModelPropertyChanged(this, propertyName);
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

    }
}
