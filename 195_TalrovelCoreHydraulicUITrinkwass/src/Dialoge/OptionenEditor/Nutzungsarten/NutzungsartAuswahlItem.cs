/*
 * Wraps a NutzungsartViewModel as a selection entry and labels it with its name. A localized
 * standard suffix is added when its id matches the parent editor's DefaultNutzungsartViewModel.
 * The default check runs again on each call, so a changed default shows up the next time ToString
 * runs. Without a parent, no entry counts as default.
 */
using Talrovel.Common.UiServices.ViewModels.Repository;

using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;

using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Nutzungsarten
{
    public class NutzungsartAuswahlItem : AuswahlItem<NutzungsartViewModel>
    {
        private readonly NutzungsartenEditorViewModel _parentOptionenPanelViewModel;

        public NutzungsartViewModel NutzungsartViewModel { get; }

        public bool IstVorgegebeneDinNutzungsart { get { return NutzungsartViewModel.IsStandardNutzungsart; } }

        public bool IstDefaultNutzungsart
        {
            get
            {
                if (_parentOptionenPanelViewModel == null) return false;
                // The check compares NutzungsartId values rather than references, so a separate
                // instance with the same id still counts as the default.
                return NutzungsartViewModel.NutzungsartId == _parentOptionenPanelViewModel.DefaultNutzungsartViewModel.NutzungsartId;
            }
        }

        public override string ToString()
        {
            if (!IstDefaultNutzungsart)
            {
                return NutzungsartViewModel.Name;
            }
            return NutzungsartViewModel.Name + " (" + Resources.NutzungsartAuswahlItem_Standard + ")";
        }

        public NutzungsartAuswahlItem(NutzungsartViewModel nutzungsartViewModel, NutzungsartenEditorViewModel parentOptionenPanelViewModel) : base(nutzungsartViewModel)
        {
            _parentOptionenPanelViewModel = parentOptionenPanelViewModel;
            NutzungsartViewModel = nutzungsartViewModel;
        }
    }
}
