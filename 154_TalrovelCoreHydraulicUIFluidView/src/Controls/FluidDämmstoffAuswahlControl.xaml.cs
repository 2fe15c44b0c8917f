/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined layout and adds
 * no logic.
 */
using System.Windows;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Telerik.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Fluid.Views.Controls;

/// <summary>
///     Interaction logic for FluidDämmstoffAuswahlControl.xaml
/// </summary>
public partial class FluidDämmstoffAuswahlControl
{
    public FluidDämmstoffAuswahlControl()
    {
        InitializeComponent();
    }
}
