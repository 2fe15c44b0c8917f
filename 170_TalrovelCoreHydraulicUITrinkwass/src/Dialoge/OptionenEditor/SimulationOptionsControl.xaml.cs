/*
 * WPF UserControl whose code-behind holds just a constructor, which builds the control's
 * XAML-defined content through InitializeComponent.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor
{
    /// <summary>
    /// Interaction logic for SimulationOptionsControl.xaml
    /// </summary>
    public partial class SimulationOptionsControl : UserControl
    {
        public SimulationOptionsControl()
        {
            InitializeComponent();
        }
    }
}
