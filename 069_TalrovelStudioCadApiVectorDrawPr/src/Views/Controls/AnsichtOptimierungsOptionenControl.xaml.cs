/*
 * Code-behind of the view options control; InitializeComponent builds the layout defined in its
 * XAML.
 */
using System.Windows.Controls;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Views.Controls;

public partial class AnsichtOptimierungsOptionenControl : UserControl
{
    public AnsichtOptimierungsOptionenControl()
    {
        InitializeComponent();
    }
}
