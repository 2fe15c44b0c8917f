/*
 * Carries the material-list flag for heating components and notifies bound views only on a real
 * change. On load, OnDeserialize replaces the saved flag with the shared default.
 */
using System;
using Talrovel.Common.PinkPersistence;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Heizung.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Heizung
{
    [Serializable]
    public class HzBauteilEigenschaftenOptionenViewModel: ServiceRuleOptions, IDeserializable, IManufacturerSpecificOptions
    {
        private bool _materialauszugMitÜbermessenenLängen;

        public void OnSettingManufacturerOptions(object oldOptions)
        {
            
        }

        public bool MaterialauszugMitÜbermessenenLängen
        {
            get => _materialauszugMitÜbermessenenLängen;
            set
            {
                // The equality guard keeps PropertyChanged from firing when the same value is set
                // again.
                if (value == _materialauszugMitÜbermessenenLängen)
                    return;
                _materialauszugMitÜbermessenenLängen = value;
                OnPropertyChanged(nameof(MaterialauszugMitÜbermessenenLängen));
            }
        }

        public void OnDeserialize()
        {
            // Runs on every load without a condition, so a saved flag is always replaced by the
            // default. The field is written directly, so no notification fires.
            _materialauszugMitÜbermessenenLängen = HeizungsOptionenDefaults.HeizungsBauteilEigenschaftenOptionen.MaterialauszugMitÜbermessenenLängen;
        }
    }
}
