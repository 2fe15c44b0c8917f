/*
 * Code-behind for a WPF user control whose only code is the constructor calling
 * InitializeComponent, which builds the element tree declared in the matching XAML file.
 */
using Telerik.Windows;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.OptionenEditor
{
    /// <summary>
    /// Interaction logic for FluidAuswahlControl.xaml
    /// </summary>
    public partial class FluidAuswahlControl : UserControl
    {
        public FluidAuswahlControl()
        {
            InitializeComponent();
        }

    }
}
