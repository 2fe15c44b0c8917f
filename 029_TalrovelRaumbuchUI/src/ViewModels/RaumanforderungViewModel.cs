/*
 * View models that wrap one room requirement model object each and push edits straight into it.
 * The generic subclass only narrows the type of the wrapped object, and the non-generic base holds
 * the shared Name and Notizen editing and the change notification. Every notification goes first
 * to WPF bindings through PropertyChanged and then, unless marked read-only, to the callback given
 * by the owning tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Raumbuch.Modell.Anforderungen;

namespace Talrovel.Raumbuch.UI.ViewModels
{
    public abstract class RaumanforderungViewModel<TAnforderung> : RaumanforderungViewModel
        where TAnforderung : Raumanforderung
    {
        /// <summary>
        /// The cast always holds, because the only constructor accepts a TAnforderung and passes it
        /// on unchanged.
        /// </summary>
        public TAnforderung Raumanforderung => (TAnforderung) base.Raumanforderung;

        protected RaumanforderungViewModel(TAnforderung raumanforderung, Action<object, string> onRaumanforderungPropertyChanged)
            : base(raumanforderung, onRaumanforderungPropertyChanged)
        {
        }
    }

    public abstract class RaumanforderungViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Called with this view model and the property name on every non-read-only change; it is
        /// invoked without a null check, so a callback must be supplied.
        /// </summary>
        protected readonly Action<object, string> OnRaumanforderungPropertyChanged;
        public Raumanforderung Raumanforderung { get; }

        /// <summary>
        /// Reads and writes the model directly, so the model is never out of step with what the
        /// grid shows.
        /// </summary>
        public string Name
        {
            get => Raumanforderung.Name;
            set
            {
                if (value == Raumanforderung.Name) return;
                Raumanforderung.Name = value;
                OnPropertyChanged();
            }
        }

        public string Notizen
        {
            get => Raumanforderung.Notizen;
            set
            {
                if (value == Raumanforderung.Notizen) return;
                Raumanforderung.Notizen = value;
                OnPropertyChanged();
            }
        }

        protected RaumanforderungViewModel(Raumanforderung raumanforderung, Action<object, string> onRaumanforderungPropertyChanged)
        {
            Raumanforderung = raumanforderung;
            OnRaumanforderungPropertyChanged = onRaumanforderungPropertyChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Passing isReadOnlyProperty as true still updates bindings but keeps the owning tab's
        /// callback from firing.
        /// </summary>
        protected virtual void OnPropertyChanged(bool isReadOnlyProperty = false, [CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

            if (isReadOnlyProperty) return;
            OnRaumanforderungPropertyChanged(this, propertyName);
        }

        /// <summary>
        /// Returns false and raises nothing when the value is unchanged under the default equality
        /// comparer.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName: propertyName);
            return true;
        }
        
    }

}
