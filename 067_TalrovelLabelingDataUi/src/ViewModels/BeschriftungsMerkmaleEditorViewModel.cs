/*
 * Declares an internal dialog view model with no members beyond its base class's behavior.
 */
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Labeling.Data.Ui.ViewModels
{
    internal class BeschriftungsMerkmaleEditorViewModel : TalrovelDialogViewModel
    {
        public BeschriftungsMerkmaleEditorViewModel()
        {
        }
    }
}
