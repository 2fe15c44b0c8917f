/*
 * Holds one set of system temperatures: flow and return at the heat generator and at the mixer,
 * plus the selected fluid. The temperatures are nullable, and nothing here seeds them, so a value
 * not yet entered stays null. Each setter compares against the stored value and notifies only on a
 * change. CallerMemberName supplies the property name for the notification.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;


namespace Talrovel.Core.Hydraulic.UI.Heizung
{
  
    public class SystemTemperaturOptionenViewModel : INotifyPropertyChanged

    {
        /// <summary>
        /// Null means not entered. No default is assigned anywhere in this class.
        /// </summary>
        private Temperatur? _rücklaufTemperaturThermischerErzeuger;
        private Temperatur? _vorlaufTemperaturThermischerErzeuger;
        private Temperatur? _rücklaufTemperaturMischer;
        private Temperatur? _vorlaufTemperaturMischer;
        private IFluid _selectedFluid;

        public Temperatur? VorlaufTemperaturThermischerErzeuger
        {
            get => _vorlaufTemperaturThermischerErzeuger;
            set
            {
                // A lifted comparison on nullable values: null to null counts as no change, while
                // null to a temperature, or one temperature to another, counts as a change.
                if (_vorlaufTemperaturThermischerErzeuger != value)
                {
                    _vorlaufTemperaturThermischerErzeuger = value;
                    // CallerMemberName fills in "VorlaufTemperaturThermischerErzeuger", so no name
                    // is passed.
                    OnPropertyChanged();
                }
            }
        }

        public Temperatur? RücklaufTemperaturThermischerErzeuger
        {
            get => _rücklaufTemperaturThermischerErzeuger;
            set
            {
                if (_rücklaufTemperaturThermischerErzeuger != value)
                {
                    _rücklaufTemperaturThermischerErzeuger = value;
                    OnPropertyChanged();
                }
            }
        }



        public Temperatur? RücklaufTemperaturMischer
        {
            get => _rücklaufTemperaturMischer;
            set
            {
                if (_rücklaufTemperaturMischer != value)
                {
                    _rücklaufTemperaturMischer = value;
                    OnPropertyChanged();
                }
            }
        }

        public Temperatur? VorlaufTemperaturMischer
        {
            get => _vorlaufTemperaturMischer;
            set
            {
                if (_vorlaufTemperaturMischer != value)
                {
                    _vorlaufTemperaturMischer = value;
                    OnPropertyChanged();
                }
            }
        }

        public IFluid SelectedFluid
        {
            get => _selectedFluid;
            set
            {
                // The static object.Equals treats two nulls as equal and otherwise uses the
                // fluid's own Equals, so an equal but different instance raises no notification.
                if (Equals(value, _selectedFluid)) return;
                _selectedFluid = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


    }
}
