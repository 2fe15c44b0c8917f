/*
 * Code-behind for one row of the flow path data sheet; it only loads its XAML content.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Controls.FließwegDatenBlatt;

/// <summary>
///     Interaction logic for FließwegDatenblattZeileControl.xaml
/// </summary>
public partial class FließwegDatenblattZeileControl : UserControl
{
    public FließwegDatenblattZeileControl()
    {
        InitializeComponent();
    }
}
