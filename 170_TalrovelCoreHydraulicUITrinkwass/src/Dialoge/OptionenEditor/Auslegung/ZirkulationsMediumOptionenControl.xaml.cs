/*
 * Option control for the circulation medium settings. The code-behind only loads the markup in its
 * constructor and adds no state or logic.
 */
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Properties;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Auslegung
{
    /// <summary>
    /// Interaction logic for ZirkulationsMediumOptionenControl.xaml
    /// </summary>
    public partial class ZirkulationsMediumOptionenControl : UserControl
    {
        public ZirkulationsMediumOptionenControl()
        {
            this.InitializeComponent();
        }
    }
}
