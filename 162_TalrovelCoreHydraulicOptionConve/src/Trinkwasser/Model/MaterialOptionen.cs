/*
 * Holds the parts-list settings: whether sanitary fixtures are included in the quantity take-off,
 * and below which length single connection pipes are left out of the parts list. Both values sit
 * in private fields behind setters that raise PropertyChanged only when the value really changes,
 * so bound views refresh without redundant events.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Contracts.Optionen;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    [Serializable]
    public class MaterialOptionen : INotifyPropertyChanged, IManufacturerSpecificOptions
    {
        private bool _massenermittlungSanitäreEinrichtungsgegenstände;
        private Länge _unterdrückungVonEinzelanschlussLeitungenWennKleinerAls;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the name of the calling property, so the setters can call this
        /// without passing a string.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        ///     Bestimmt, ob die Materialermittlung für <see cref="ISanitäreEinrichtungsgegenstand" /> durchgeführt wird, falls ein
        ///     <see cref="ILageplanModell" /> vorliegt.
        /// </summary>
        public bool MassenermittlungSanitäreEinrichtungsgegenstände
        {
            get => _massenermittlungSanitäreEinrichtungsgegenstände;
            set
            {
                // Returning early on an equal value means that assigning the same flag again fires
                // no PropertyChanged.
                if (_massenermittlungSanitäreEinrichtungsgegenstände == value)
                {
                    return;
                }

                _massenermittlungSanitäreEinrichtungsgegenstände = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        ///     Einzelanschlussleitungen, deren Länge kleiner ist als der hier eingegebene Wert, werden nicht in der Stückliste
        ///     aufgeführt
        /// </summary>
        public Länge UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls
        {
            get => _unterdrückungVonEinzelanschlussLeitungenWennKleinerAls;
            set
            {
                // object.Equals routes the comparison through the Länge type's own equality, so
                // assigning an equal length raises no event.
                if (object.Equals(_unterdrückungVonEinzelanschlussLeitungenWennKleinerAls, value))
                {
                    return;
                }

                _unterdrückungVonEinzelanschlussLeitungenWennKleinerAls = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public void OnSettingManufacturerOptions(object oldOptions)
        {

        }
    }
}
