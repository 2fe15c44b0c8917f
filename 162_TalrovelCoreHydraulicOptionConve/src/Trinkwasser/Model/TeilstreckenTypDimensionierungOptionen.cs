/*
 * Holds the maximum flow velocity for one pipe-section type and raises PropertyChanged when that
 * velocity changes; MediumOptionen keeps a list of these per medium.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    /// <summary>
    ///     Optionen pro <see cref="TeilstreckenTyp" /> zur Dimensionierung
    /// </summary>
    [Serializable]
    public class TeilstreckenTypDimensionierungOptionen : INotifyPropertyChanged
    {
        /// <summary>
        /// Fixed 2 m/s shared by all instances, independent of the per-instance
        /// MaxFließgeschwindigkeit.
        /// </summary>
        public static readonly StrömungsGeschwindigkeit MaximaleDauerVerbraucherStrömungsGeschwindigkeit = StrömungsGeschwindigkeit.FromMeterProSec(2);

        private StrömungsGeschwindigkeit _maxFließgeschwindigkeit;

        public TeilstreckenTyp TeilstreckenTyp { get; set; }

        /// <summary>
        /// Computed from TeilstreckenTyp on every read, so it stores nothing itself, and no
        /// PropertyChanged fires for it when the type changes.
        /// </summary>
        public string TeilstreckenTypName => TeilstreckenTyp.GetDescription();

        public StrömungsGeschwindigkeit MaxFließgeschwindigkeit
        {
            get => _maxFließgeschwindigkeit;
            set
            {
                if (_maxFließgeschwindigkeit == value)
                {
                    return;
                }

                _maxFließgeschwindigkeit = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
