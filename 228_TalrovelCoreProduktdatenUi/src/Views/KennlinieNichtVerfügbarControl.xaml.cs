/*
 * User control that only loads its XAML and exposes its DataContext as a KennlinienViewModel;
 * IsChartHeaderVisible falls back to true when no such view model is set.
 */
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using System.Windows.Controls;

namespace Talrovel.Core.Produktdaten.Ui.Views
{
    public partial class KennlinieNichtVerfügbarControl : UserControl
    {
        public KennlinieNichtVerfügbarControl()
        {
            this.InitializeComponent();
        }

        public KennlinienViewModel ViewModel => (this.DataContext as KennlinienViewModel);

        public bool IsChartHeaderVisible => this.ViewModel?.IsChartHeaderVisible ?? true;
    }
}
