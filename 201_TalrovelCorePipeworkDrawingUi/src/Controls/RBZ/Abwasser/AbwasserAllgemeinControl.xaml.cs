/*
 * Code-behind for a XAML user control; the constructor only calls InitializeComponent to load the
 * markup.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Pipework.Drawing.Ui.Controls.RBZ.Abwasser;

/// <summary>
///     Interaction logic for AbwasserAllgemeinControl.xaml
/// </summary>
public partial class AbwasserAllgemeinControl : UserControl
{
    public AbwasserAllgemeinControl()
    {
        InitializeComponent();
    }
}
