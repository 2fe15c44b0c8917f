/*
 * Serializable settings for one combination of medium and section type: insulation, a default
 * ambient temperature and display strings derived from them. The insulation setter raises
 * PropertyChanged. The temperature can be set through its string form via a globalizer whose
 * setter notifies only the string property. The parent options model subscribes to PropertyChanged
 * to learn about edits.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Core.Hydraulic.Teilstrecken.Annotations;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("{Medium} {TeilstreckenTyp}")]
    public class TeilstreckenTypSpezifischeOptionModel : INotifyPropertyChanged, ITeilstreckenTypSpezifischeOption
    {
        /// <summary>
        /// Starts with a fresh Dämmung, so the string properties below can be read before any
        /// insulation is assigned.
        /// </summary>
        public TeilstreckenTypSpezifischeOptionModel()
        {
            Dämmung = new Dämmung();
            _gDefaultUmgebungsTemperatur = new TemperaturGlobalizer(
                () => DefaultUmgebungsTemperatur,
                t => SetDefaultUmgebungsTemperatur(t));
        }

        public Medium Medium { get; set; }

        public TeilstreckenTyp TeilstreckenTyp { get; set; }

        /// <summary>
        /// A plain auto-property that raises no notification of its own. Only changes made through
        /// DefaultUmgebungsTemperaturString notify, and only for the string property.
        /// </summary>
        public Temperatur? DefaultUmgebungsTemperatur { get; set; }

        private Dämmung _dämmung;

        public Dämmung Dämmung
        {
            get => _dämmung;
            set
            {
                // Assigning an equal value raises nothing.
                if (Equals(value, _dämmung))
                {
                    return;
                }

                _dämmung = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Returns null when no thermal conductivity is set, so the view can show an empty cell.
        /// Reading it requires Dämmung to be non-null.
        /// </summary>
        public string WärmeleitfähigkeitString
        {
            get
            {
                if (!Dämmung.Wärmeleitfähigkeit.HasValue)
                {
                    return null;
                }

                var globalizer = WärmeleitfähigkeitWmkGlobalizer.Global;
                return globalizer.GetStringValue(Dämmung.Wärmeleitfähigkeit.Value);
            }
        }

        /// <summary>
        /// Same pattern as WärmeleitfähigkeitString, applied to the insulation thickness and
        /// formatted in millimetres by its globalizer.
        /// </summary>
        public string DämmschichtDickeString
        {
            get
            {
                if (!Dämmung.DämmschichtDicke.HasValue)
                {
                    return null;
                }

                var globalizer = LängeMmGlobalizer.Global;
                return globalizer.GetStringValue(Dämmung.DämmschichtDicke.Value);
            }
        }

        public string TeilstreckenTypDescription => TeilstreckenTyp.GetDescription();

        private readonly TemperaturGlobalizer _gDefaultUmgebungsTemperatur;

        public string DefaultUmgebungsTemperaturString
        {
            get => _gDefaultUmgebungsTemperatur.StringValue;
            set => _gDefaultUmgebungsTemperatur.StringValue = value;
        }

        /// <summary>
        /// Called by the globalizer after it parses the text. Equal values, including two nulls,
        /// are ignored.
        /// </summary>
        private void SetDefaultUmgebungsTemperatur(Temperatur? value)
        {
            if (Equals(value, DefaultUmgebungsTemperatur))
            {
                return;
            }

            DefaultUmgebungsTemperatur = value;
            OnPropertyChanged(nameof(DefaultUmgebungsTemperaturString));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
