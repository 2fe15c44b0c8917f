/*
 * Code-behind for a dialog built on TalrovelDialog; its constructor only loads the XAML layout and
 * adds no logic of its own.
 */
using System.Windows;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs;
using Talrovel.Core.Hydraulic.UI.Fluid.Views.Controls;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Fluid.Views.Dialogs;

/// <summary>
///     Interaction logic for FluidDämmstoffProduktAuswahlDialog.xaml
/// </summary>
public partial class FluidDämmstoffProduktAuswahlDialog : TalrovelDialog
{
    public FluidDämmstoffProduktAuswahlDialog()
    {
        InitializeComponent();
    }
}
