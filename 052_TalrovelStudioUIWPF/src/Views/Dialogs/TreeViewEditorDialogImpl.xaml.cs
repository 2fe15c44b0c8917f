using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Studio.UI.WPF.Views.Dialogs;

/// <summary>
/// Interaction logic for TreeViewEditorDialogImpl.xaml
/// </summary>
public partial class TreeViewEditorDialogImpl : TalrovelDialog
{
    /// <summary>
    /// Non-generic host for the XAML, because a generic class cannot carry a XAML partial.
    /// </summary>
    public TreeViewEditorDialogImpl()
    {
        InitializeComponent();
    }
}
