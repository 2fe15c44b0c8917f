/*
 * Code-behind for a CommandOptionsControl that only loads its XAML layout.
 */
using System.Windows.Controls;

namespace Talrovel.Studio.Heizlast.Ui.Heizlast
{
    public partial class AbgreifOptionenControl : CommandOptionsControl
    {
        public AbgreifOptionenControl()
        {
            this.InitializeComponent();
        }
    }
}
