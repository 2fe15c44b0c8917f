/*
 * Code-behind for a WPF user control; its constructor only loads the layout defined in its XAML.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.OptionenEditor
{
    /// <summary>
    /// Interaktionslogik für MaterialOptionenControl.xaml
    /// </summary>
    public partial class MaterialOptionenControl : UserControl
    {
        public MaterialOptionenControl()
        {
            InitializeComponent();
        }
    }
}
