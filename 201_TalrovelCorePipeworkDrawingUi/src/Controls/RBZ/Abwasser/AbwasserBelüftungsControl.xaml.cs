/*
 * Code-behind for a XAML user control; the constructor only calls InitializeComponent to load the
 * markup.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Pipework.Drawing.Ui.Controls.RBZ.Abwasser;

/// <summary>
///     Interaction logic for AbwasserBelüftungsControl.xaml
/// </summary>
public partial class AbwasserBelüftungsControl : UserControl
{
    public AbwasserBelüftungsControl()
    {
        InitializeComponent();
    }
}
