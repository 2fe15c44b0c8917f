/*
 * Code-behind for a dialog built on TalrovelDialog whose constructor only loads its XAML layout.
 */
using System.Windows;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.Einstellliste;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Fluid.Views.Dialogs;

/// <summary>
///     Interaction logic for KvWertBerechnungDialog.xaml
/// </summary>
public partial class KvWertBerechnungDialog : TalrovelDialog
{
    public KvWertBerechnungDialog()
    {
        InitializeComponent();
    }
}
