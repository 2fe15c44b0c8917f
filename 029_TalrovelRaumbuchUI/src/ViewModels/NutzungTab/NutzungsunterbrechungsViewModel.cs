/*
 * Wraps one model interruption as an editable grid row that holds its own name and dates. Every
 * change raises PropertyChanged for the grid and also calls the owner's callback; for
 * NutzungsTypViewModel, that callback replaces the model object with one built from the row's
 * values. The model stores only day and month, so the row places its dates in the current year.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Raumbuch.Modell.Anforderungen;

namespace Talrovel.Raumbuch.UI.ViewModels.NutzungTab
{
    public class NutzungsunterbrechungsViewModel : INotifyPropertyChanged
    {
        private readonly Action<NutzungsunterbrechungsViewModel, string> _onNutzungsunterbrechungChanged;
        private DateTime _startDate;
        private DateTime _endDate;
        private string _name;

        /// <summary>
        /// Has a public setter because the owner swaps in a new model object after each edit; the
        /// row's name and dates are not read back from it.
        /// </summary>
        public Nutzungsunterbrechung Nutzungsunterbrechung { get; set; }

        public string Name
        {
            get => _name;
            set
            {
                if (value == _name)
                    return;
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public DateTime StartDate
        {
            get => _startDate;
            set
            {
                if (value.Equals(_startDate))
                    return;
                _startDate = value; 
                OnPropertyChanged(nameof(StartDate));
            }
        }

        public DateTime EndDate
        {
            get => _endDate;
            set
            {
                if (value.Equals(_endDate))
                    return;
                _endDate = value;
                OnPropertyChanged(nameof(EndDate));
            }
        }

        /// <summary>
        /// Bounds for the date pickers: the first and last day of the current year, the same year
        /// the dates are placed in.
        /// </summary>
        public DateTime MinTime => new DateTime(DateTime.Now.Year, 1, 1);

        public DateTime MaxTime => new DateTime(DateTime.Now.Year, 12, 31);

        /// <summary>
        /// Fields are set directly, so the callback does not fire during construction. Example: a
        /// model with StartDay 15 and StartMonth 7 gives a StartDate of 15 July in the current
        /// year.
        /// </summary>
        public NutzungsunterbrechungsViewModel(Nutzungsunterbrechung nutzungsunterbrechung, Action<NutzungsunterbrechungsViewModel, string> onNutzungsunterbrechungChanged)
        {
            _onNutzungsunterbrechungChanged = onNutzungsunterbrechungChanged;
            Nutzungsunterbrechung = nutzungsunterbrechung;
            _name = nutzungsunterbrechung.Name;
            var jahr = DateTime.Now;
            _startDate = new DateTime(jahr.Year, nutzungsunterbrechung.StartMonth, Math.Min(nutzungsunterbrechung.StartDay, DateTime.DaysInMonth(jahr.Year, nutzungsunterbrechung.StartMonth)));
            _endDate = new DateTime(jahr.Year, nutzungsunterbrechung.EndMonth, Math.Min(nutzungsunterbrechung.EndDay, DateTime.DaysInMonth(jahr.Year, nutzungsunterbrechung.EndMonth)));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            // Runs after the grid has been notified; the owner's callback is invoked on every
            // change, including through SetField.
            _onNutzungsunterbrechungChanged.Invoke(this, propertyName);
        }
        
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (System.Collections.Generic.EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
