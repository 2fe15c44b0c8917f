/*
 * Code-behind whose constructor only loads the control's XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Pipework.Drawing.Ui.Controls.RBZ.Abwasser;

public partial class AbwasserLeitungsführungsControl : UserControl
{
    public AbwasserLeitungsführungsControl()
    {
        InitializeComponent();
    }
}
