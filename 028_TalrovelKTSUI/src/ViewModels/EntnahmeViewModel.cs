/*
 * Binds one draw-off of a demand profile for editing and validation through IDataErrorInfo. The
 * setters write into the wrapped Entnahme and raise PropertyChanged only when the value really
 * changes. The indexer first runs the cross-field rule in ValidateProperty. Only when that passes
 * does it fall back to the attribute checks in PropertyValidator.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.Ui.Wpf.Validation;

namespace Talrovel.KTS.UI.ViewModels
{
    /// <summary>
    /// View model for one draw-off of a demand profile. It reads and writes straight through to the
    /// wrapped Entnahme; the attribute checks run through PropertyValidator, the other rules through
    /// ValidateProperty, whose empty string means valid.
    /// </summary>
    public class EntnahmeViewModel : INotifyPropertyChanged, IDataErrorInfo
    {
        public EntnahmeViewModel(Entnahme entnahme)
        {
            Entnahme = entnahme;
            // PropertyValidator is built last because it takes this instance and reads its
            // attributed properties.
            PropertyValidator = new PropertyValidator(this);
        }

        public Entnahme Entnahme { get; }

        public PropertyValidator PropertyValidator { get; }

        [Required(ErrorMessage = "Das Feld 'UhrzeitVon' wird benötigt.")]
        [Range(typeof(TimeSpan), "00:00:00", "23:59:59")]
        public TimeSpan UhrzeitVon
        {
            get => Entnahme.UhrzeitVon;
            set
            {
                // An equal value returns early, so rebinding the same time neither touches the
                // model nor raises PropertyChanged.
                if (value == Entnahme.UhrzeitVon) return;
                Entnahme.UhrzeitVon = value;
                OnPropertyChanged(nameof(UhrzeitVon));
            }
        }

        [Required(ErrorMessage = "Das Feld 'UhrzeitBis' wird benötigt.")]
        [Range(typeof(TimeSpan), "00:00:00", "23:59:59")]
        public TimeSpan UhrzeitBis
        {
            get => Entnahme.UhrzeitBis;
            set
            {
                if (value == Entnahme.UhrzeitBis) return;
                Entnahme.UhrzeitBis = value;
                OnPropertyChanged(nameof(UhrzeitBis));
            }
        }

        [Required(ErrorMessage = "Das Feld 'Volumenstrom' wird benötigt.")]
        public Volumenstrom Volumenstrom
        {
            get => Entnahme.Volumenstrom;
            set
            {
                if (value == Entnahme.Volumenstrom) return;
                Entnahme.Volumenstrom = value;
                OnPropertyChanged(nameof(Volumenstrom));
            }
        }

        /// <summary>
        /// An empty object-level error means errors are reported only per property through the
        /// indexer.
        /// </summary>
        [Browsable(false)]
        public string Error => string.Empty;

        public string this[string columnName]
        {
            get
            {
                var error = ValidateProperty(columnName);
                // Example: with UhrzeitVon 10:00 and UhrzeitBis 09:30, asking for "UhrzeitBis"
                // returns the order message, and the attribute checks for it are skipped. Equal
                // times pass, because the test is strict.
                return !string.IsNullOrEmpty(error) ? error : PropertyValidator.Validate(columnName);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the name when none is passed. The setters here pass nameof
        /// explicitly.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Subclasses can add rules by overriding this method. Any non-empty string counts as an
        /// error, and an empty string means valid.
        /// </summary>
        protected virtual string ValidateProperty(string columnName)
        {
            if (columnName == nameof(UhrzeitBis) && UhrzeitBis < UhrzeitVon)
            {
                // Besides returning the message, this marks the shared validator invalid.
                PropertyValidator.IsValid = false;
                return "UhrzeitBis muss größer sein als UhrzeitVon";
            }
            return string.Empty;
        }
    }
}
