/*
 * Code-behind whose constructor only loads the control's XAML markup through InitializeComponent.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Pipework.Drawing.Ui.Controls.RBZ.Trinkwasser;

public partial class TrinkwasserStockwerksLeitungsführungsControl : UserControl
{
    public TrinkwasserStockwerksLeitungsführungsControl()
    {
        InitializeComponent();
    }
}
