/*
 * Code-behind for the pump curve chart control; it only loads the chart defined in XAML.
 */
using System.Windows.Controls;

namespace Talrovel.KTS.UI.Views.Controls
{
    /// <summary>
    ///     Interaction logic for KennlinienChartControl.xaml
    /// </summary>
    public partial class KennlinienChartControl : UserControl
    {
        public KennlinienChartControl()
        {
            InitializeComponent();
        }
    }
}
