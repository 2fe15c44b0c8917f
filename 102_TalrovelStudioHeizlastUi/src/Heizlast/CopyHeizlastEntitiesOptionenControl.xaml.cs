/*
 * Code-behind for a CommandOptionsControl that does nothing beyond loading its XAML.
 */
using System.Windows.Controls;

namespace Talrovel.Studio.Heizlast.Ui.Heizlast
{
    public partial class CopyHeizlastEntitiesOptionenControl : CommandOptionsControl
    {
        public CopyHeizlastEntitiesOptionenControl()
        {
            this.InitializeComponent();
        }
    }
}
