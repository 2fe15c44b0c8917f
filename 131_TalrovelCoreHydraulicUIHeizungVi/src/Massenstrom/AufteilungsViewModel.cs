/*
 * Holds one labelled value of a mass-flow split, with a tooltip that is either set explicitly or
 * built from the label, value and unit.
 */
using Talrovel.Common.WPF.Annotations;
using System.ComponentModel;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Massenstrom
{
    public class AufteilungsViewModel
    {
        public string Bezeichnung { get; set; }
        public string Einheit { get; set; }
        public double? Wert { get; set; }
        public bool Highlighted { get; set; }
        public string Group { get; set; }

        private string _tooltip;
        public string ToolTip
        {
            get
            {
                // An explicit non-empty tooltip wins; otherwise Bezeichnung "Vorlauf", Wert 12.34
                // and Einheit "kg/h" give "Vorlauf: 12.3 kg/h", and a missing Wert gives "Vorlauf:
                // kg/h" with two spaces.
                if (!string.IsNullOrEmpty(_tooltip))
                    return _tooltip;
                if (Wert.HasValue)
                    return $"{Bezeichnung}: {Wert:#.#} {Einheit}";
                return Bezeichnung + ":  " + Einheit;
            }
            set
            {
                _tooltip = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocatorAttribute]
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
