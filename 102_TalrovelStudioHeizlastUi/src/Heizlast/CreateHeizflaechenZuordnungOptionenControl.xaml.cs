/*
 * Code-behind for a CommandOptionsControl whose constructor only loads the XAML layout.
 */
using System.Windows.Controls;

namespace Talrovel.Studio.Heizlast.Ui.Heizlast
{
    public partial class CreateHeizflaechenZuordnungOptionenControl : CommandOptionsControl
    {
        public CreateHeizflaechenZuordnungOptionenControl()
        {
            this.InitializeComponent();
        }
    }
}
