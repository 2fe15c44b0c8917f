/*
 * Edits one climate requirement: the heating and cooling flags and their design temperatures. Each
 * setter writes the model first and then calls UpdateProperty, which stores the value, notifies,
 * and may rename the entry. A rename happens when the name still follows the default from
 * KlimaAnforderung.ComputeDefaultName, so the name keeps matching the current values.
 */
using Talrovel.Raumbuch.Modell.Anforderungen;
using System;
using System.Runtime.CompilerServices;

namespace Talrovel.Raumbuch.UI.ViewModels.KlimaTab
{
    public class KlimaAnforderungViewModel : RaumanforderungViewModel<KlimaAnforderung>
    {
        private readonly Func<string, int, string, string> _createUniqueRaumanforderungName;
        private bool _istBeheizt;
        private double _heizungAuslegungstemperatur;
        private bool _istGekühlt;
        private double _kühlungAuslegungstemperatur;

        public bool IstBeheizt
        {
            get => _istBeheizt;
            set
            {
                if (value == _istBeheizt) return;
                Raumanforderung.Beheizt = value;
                UpdateProperty(() => _istBeheizt = value);
            }
        }

        public double HeizungAuslegungstemperatur
        {
            get => _heizungAuslegungstemperatur;
            set
            {
                if (value.Equals(_heizungAuslegungstemperatur)) return;
                Raumanforderung.HeizungAuslegungstemperatur = value;
                UpdateProperty(() => _heizungAuslegungstemperatur = value);
            }
        }

        public bool IstGekühlt
        {
            get => _istGekühlt;
            set
            {
                if (value == _istGekühlt) return;
                Raumanforderung.Gekühlt = value;
                UpdateProperty(() => _istGekühlt = value);
            }
        }

        public double KühlungAuslegungstemperatur
        {
            get => _kühlungAuslegungstemperatur;
            set
            {
                if (value.Equals(_kühlungAuslegungstemperatur)) return;
                Raumanforderung.KühlungAuslegungstemperatur = value;
                UpdateProperty(() => _kühlungAuslegungstemperatur = value);
            }
        }

        public KlimaAnforderungViewModel(KlimaAnforderung klimaAnforderung, Action<object, string> onRaumAnforderungPropertyChanged, 
                Func<string, int, string, string> createUniqueRaumanforderungName)
            : base(klimaAnforderung, onRaumAnforderungPropertyChanged)
        {
            _createUniqueRaumanforderungName = createUniqueRaumanforderungName;
            _istBeheizt = klimaAnforderung.Beheizt;
            _heizungAuslegungstemperatur = klimaAnforderung.HeizungAuslegungstemperatur;
            _istGekühlt = klimaAnforderung.Gekühlt;
            _kühlungAuslegungstemperatur = klimaAnforderung.KühlungAuslegungstemperatur;
        }

        /// <summary>
        /// The default-name check runs before updater, so it uses the old values still held in the
        /// backing fields; the new name is computed afterwards from the new values.
        /// CallerMemberName supplies the calling setter's property name, so IstBeheizt reports
        /// 'IstBeheizt'.
        /// </summary>
        private void UpdateProperty(Action updater, [CallerMemberName] string propertyName = null)
        {
            // Example: when the heating temperature changes from 20 to 22, a name starting with
            // the default for 20 is replaced by a unique name based on the default for 22. A name
            // the user wrote freely stays.
            var nameMitstarteterDefaultname = string.IsNullOrWhiteSpace(Name) || StartsWithDefaultName();
            updater();
            OnPropertyChanged(false, propertyName);
            if (!nameMitstarteterDefaultname)
                return;
            var defaultName = GetCurrentDefaultName();
            Name = _createUniqueRaumanforderungName($"{defaultName} {{0}}", 1, defaultName);
        }

        /// <summary>
        /// Runs a prefix test against the default for the current field values; blank names are
        /// handled by the caller.
        /// </summary>
        private bool StartsWithDefaultName()
        {
            var defaultName = GetCurrentDefaultName();
            if (Name.StartsWith(defaultName))
                return true;
            return false;
        }

        /// <summary>
        /// Reads only the four view model fields, which match the model once the constructor or a
        /// setter has finished.
        /// </summary>
        private string GetCurrentDefaultName()
            => KlimaAnforderung.ComputeDefaultName(
                IstBeheizt, HeizungAuslegungstemperatur, IstGekühlt, KühlungAuslegungstemperatur);

    }
}
