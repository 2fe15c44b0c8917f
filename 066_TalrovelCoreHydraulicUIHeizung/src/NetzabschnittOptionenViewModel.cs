/*
 * One editable row of pipe-sizing values for a heating network section: the section, its R value
 * and its largest flow velocity. The display name comes from EnumTranslator. The class raises its
 * own PropertyChanged, and the two value setters notify only on a real change.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Heizung.Contracts;

namespace Talrovel.Core.Hydraulic.UI.Heizung
{
    [Serializable]
    public class NetzabschnittOptionenViewModel:INotifyPropertyChanged
    {
        private StrömungsGeschwindigkeit _maxFließgeschwindigkeit;
        private RWert _rWert;
        /// <summary>
        /// An auto-property with no notification. HeizungsNetzabschnittName derives from it, so
        /// changing the section does not notify the name either.
        /// </summary>
        public HeizungsNetzabschnitt HeizungsNetzabschnitt { get; set; }

        /// <summary>
        /// Computed on every read from the current section.
        /// </summary>
        public string HeizungsNetzabschnittName => EnumTranslator.GetDisplayValue(HeizungsNetzabschnitt);

        public StrömungsGeschwindigkeit MaxFließgeschwindigkeit
        {
            get { return _maxFließgeschwindigkeit; }
            set
            {
                // The equality guard leaves early on an equal value, so PropertyChanged fires only
                // when the velocity really changes.
                if (_maxFließgeschwindigkeit == value)
                    return;
                _maxFließgeschwindigkeit = value;
                OnPropertyChanged(nameof(MaxFließgeschwindigkeit));
            }
        }

        public RWert RWert
        {
            get { return _rWert; }
            set
            {
                if (_rWert == value)
                    return;
                _rWert = value;
                OnPropertyChanged(nameof(RWert));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When the argument is left out, CallerMemberName supplies the name of the calling
        /// property. The null-conditional call does nothing when no handler is subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
