/*
 * Code-behind for a WPF user control whose content lives entirely in its XAML; the constructor
 * only loads that markup.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.OptionenEditor
{
    /// <summary>
    /// Interaktionslogik für FreispiegelOptionenPanelControl.xaml
    /// </summary>
    public partial class FreispiegelOptionenPanelControl : UserControl
    {
        public FreispiegelOptionenPanelControl()
        {
            InitializeComponent();
        }
    }
}
