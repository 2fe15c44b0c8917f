/*
 * Code-behind for a WPF user control; the constructor only loads the layout and bindings defined
 * in its XAML.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.OptionenEditor
{
    /// <summary>
    /// Interaction logic for AbflussbeiwertManagerControl.xaml
    /// </summary>
    public partial class AbflussbeiwertManagerControl : UserControl
    {
        public AbflussbeiwertManagerControl()
        {
            InitializeComponent();
        }
    }
}
