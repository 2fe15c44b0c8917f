/*
 * Code-behind that only loads the filter control's XAML layout.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Partslist.UI.Views.Controls
{
    /// <summary>
    /// Interaktionslogik für PartsListFilterControl.xaml
    /// </summary>
    public partial class PartsListFilterControl : UserControl
    {
        public PartsListFilterControl()
        {
            this.InitializeComponent();
        }
    }
}
