/*
 * Code-behind for a WPF user control whose constructor just loads its XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.OptionenEditor
{
    /// <summary>
    /// Interaction logic for GleichzeitigkeitenChartControl.xaml
    /// </summary>
    public partial class GleichzeitigkeitenChartControl : UserControl
    {
        public GleichzeitigkeitenChartControl()
        {
            InitializeComponent();
        }
    }
}
