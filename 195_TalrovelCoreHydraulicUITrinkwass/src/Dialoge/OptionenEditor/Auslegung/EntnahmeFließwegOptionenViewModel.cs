/*
 * Edits the withdrawal flow-path entries (lengths with R values) of a Trinkwasser dimensioning
 * options model. It exposes the model's entry list for binding and builds column labels from
 * localized resources plus the current length and R-value units. Assigning Model refreshes every
 * binding, and validity requires at least one entry and a positive R value in each entry.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.ViewModels;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Auslegung
{
    public class EntnahmeFließwegOptionenViewModel : ViewModelWithModel
    {
        /// <summary>
        /// Reads straight from Model, so Model must be assigned before this is used.
        /// </summary>
        public IEnumerable<FließwegLängeMitRWertViewModel> AvailableEntnahmeFließwegLängenMitRWert => Model.EntnahmeFließwegLängenMitRWert;
        /// <summary>
        /// Konstruktor
        /// </summary>
        public EntnahmeFließwegOptionenViewModel()
        {
        }

        private LängeMGlobalizer _längeMGlobalizer = new LängeMGlobalizer();
        /// <summary>
        /// The resource text is formatted with the unit of the length globalizer.
        /// </summary>
        public string EntnahmestelleLabel => string.Format(Resources.EntnahmeFließwegOptVM_EntnahmestelleLabel, _längeMGlobalizer.Unit);

        private RWertHpaProMGlobalizer _rWertHpaProMGlobalizer = new RWertHpaProMGlobalizer();
        public string Einzelwiderstandsverluste => string.Format(Resources.EntnahmeFließwegOptVM_Einzelwiderstandsverluste, _rWertHpaProMGlobalizer.Unit);
        public TrinkwasserDimensionierungsOptionenViewModel Model
        {
            get { return (TrinkwasserDimensionierungsOptionenViewModel)base.Model; }
            set
            {
                base.Model = value;
                // The empty property name refreshes all bindings at once, including the entry list
                // and labels.
                OnPropertyChanged(string.Empty);
            }
        }
        /// <summary>
        /// Plain auto-property: changing the selection raises no change notification.
        /// </summary>
        public FließwegLängeMitRWertViewModel SelectedEntnahmeFließwegLängeMitRWertViewModel { set; get; }
        public override bool IsValid
        {
            get
            {
                if (!base.IsValid) return false;
                if (!Model.EntnahmeFließwegLängenMitRWert.Any()) return false;
                // An R value of 0 hPa/m, or a negative one, in any entry makes the panel invalid.
                if (Model.EntnahmeFließwegLängenMitRWert.Any(z => z.RWert.InHPaProM <= 0))
                {
                    return false;
                }
                return true;
            }
        }
    }
}
