/*
 * Abstract base for the Nutzungsart editors. It owns the Name, the shared collection of existing
 * Nutzungsarten, the chart view model and the header text, and it validates the name. Subclasses
 * override OnNutzungsartGeändert to react to name changes. The constructor assigns Name from the
 * edited view model's id, so that hook already runs during base construction, before the subclass
 * constructor body.
 */
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;

using Talrovel.Ui.Wpf.ViewModels;

using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Nutzungsarten
{
    public abstract class NutzungsartEditorViewModel : TalrovelDialogViewModel
    {
        protected readonly ICollection<NutzungsartViewModel> NutzungsartenCollection;
        private string _name;

        public bool IsInsertMode { get; set; }

        public override string this[string columnName]
        {
            get
            {
                // A duplicate id is rejected only in insert mode, by exact and case-sensitive
                // string equality against every NutzungsartId in the collection.
                if (IsInsertMode && columnName == nameof(Name) && NutzungsartenCollection.Any(na => na.NutzungsartId == Name))
                {
                    return string.Format(Resources.NutzungsartEditorVM_Nutzungsart_Validate, Name);
                }

                // Every other case, including the Required rule on Name, goes to the
                // attribute-based PropertyValidator.
                return PropertyValidator.Validate(columnName);
            }
        }

        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof (Resources.NutzungsartEditorVM_Nutzungsart_Required))]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged(nameof(Name));
                    OnNutzungsartGeändert();
                }
            }
        }

        public NutzungsartenChartViewModel NutzungsartenChartViewModel { get; protected set; }

        public string HeaderText { get; private set; }

        protected NutzungsartEditorViewModel(ICollection<NutzungsartViewModel> nutzungsartenCollection, NutzungsartViewModel zuEditierendeNutzungsartNachDinViewModel, bool isInsertMode, string headerText)
        {
            HeaderText = headerText;
            IsInsertMode = isInsertMode;
            // The chart is created before Name is assigned, because the Name setter calls the
            // overridable hook that subclasses use to update this chart.
            NutzungsartenChartViewModel = new NutzungsartenChartViewModel(zuEditierendeNutzungsartNachDinViewModel, nutzungsartenCollection);
            NutzungsartenCollection = nutzungsartenCollection;
            if (zuEditierendeNutzungsartNachDinViewModel != null)
            {
                Name = zuEditierendeNutzungsartNachDinViewModel.NutzungsartId;
            }
        }

        protected virtual void OnNutzungsartGeändert()
        {
        }
    }
}
