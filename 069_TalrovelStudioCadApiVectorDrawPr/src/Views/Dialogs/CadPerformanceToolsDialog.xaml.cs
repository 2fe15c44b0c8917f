using System.Windows;
using Talrovel.Studio.CadApi.VectorDrawProvider.ViewModels.Dialogs;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Views.Dialogs;

/// <summary>
/// Interaktionslogik für CadPerformanceToolsDialog.xaml
/// </summary>
public partial class CadPerformanceToolsDialog : TalrovelDialog
{
    public CadPerformanceToolsDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The view model becomes the DataContext. ViewModel casts it back and throws if a different
    /// type has been assigned.
    /// </summary>
    public CadPerformanceToolsDialog(CadPerformanceToolsDialogViewModel cadPerformanceToolsDialogViewModel) : this()
    {
        DataContext = cadPerformanceToolsDialogViewModel;
    }

    public CadPerformanceToolsDialogViewModel ViewModel => (CadPerformanceToolsDialogViewModel)DataContext;

    // The view model is a preset picker, no dialog view model: OK confirms here.
    private void OnOk(object sender, RoutedEventArgs e) => DialogResult = true;
}
