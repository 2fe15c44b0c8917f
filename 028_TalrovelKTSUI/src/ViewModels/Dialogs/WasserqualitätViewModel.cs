using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.KTS.UI.ViewModels.Dialogs
{
    /// <summary>
    /// View model of the water-quality information dialog: it only closes it.
    /// </summary>
    public class WasserqualitätViewModel : TalrovelDialogViewModel
    {
    }
}
