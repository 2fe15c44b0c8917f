/*
 * Dialog view model that only carries the editor view model for the dialog's data context; the
 * property can also be replaced after construction.
 */
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.ProduktFolgenEditor.ViewModels
{
    public class ProduktFolgenEditorDialogViewModel : TalrovelDialogViewModel
    {
        public ProduktFolgenEditorViewModel ProduktFolgenEditorViewModel { get; set; }

        public ProduktFolgenEditorDialogViewModel(ProduktFolgenEditorViewModel produktFolgenEditorViewModel)
        {
            ProduktFolgenEditorViewModel = produktFolgenEditorViewModel;
        }
    }
}
