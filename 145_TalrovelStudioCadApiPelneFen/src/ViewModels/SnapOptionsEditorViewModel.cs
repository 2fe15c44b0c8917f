/*
 * Dialog view model carrying the SnapOptions instance that the snap checkboxes bind to.
 */
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.CadApi.PelneFen.ViewModels
{
    public class SnapOptionsEditorViewModel : TalrovelDialogViewModel
    {
        public SnapOptions SnapOptions { get; set; }
    }
}
