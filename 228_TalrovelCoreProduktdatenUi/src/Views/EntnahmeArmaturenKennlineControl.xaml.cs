/*
 * An empty chart control that exposes its DataContext as a KennlinienViewModel, null for any other
 * type, and shows the chart header by default when there is none.
 */
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using Talrovel.Common.WPF.Annotations;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Telerik.Windows.Controls.ChartView;

namespace Talrovel.Core.Produktdaten.Ui.Views
{
    public partial class EntnahmeArmaturenKennlineControl 
    {
        public EntnahmeArmaturenKennlineControl()
        {
            this.InitializeComponent();
        }

        public KennlinienViewModel ViewModel => DataContext as KennlinienViewModel;

        public bool IsChartHeaderVisible => ViewModel?.IsChartHeaderVisible ?? true;
    }
}
