/*
 * Tab control that groups the circulation options. Its code-behind only loads the markup and adds
 * no state or behaviour.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Auslegung
{
    /// <summary>
    /// Interaction logic for ZirkulationsOptionenTabControl.xaml
    /// </summary>
    public partial class ZirkulationsOptionenTabControl : UserControl
    {
        public ZirkulationsOptionenTabControl()
        {
            this.InitializeComponent();
        }
    }
}
