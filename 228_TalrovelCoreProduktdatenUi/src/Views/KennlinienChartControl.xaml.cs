/*
 * Places the product picture on the chart in axis units by writing X and Y positions into the view
 * model whenever an axis range changes. The last computed X is kept in a field, so a new data
 * context with an unset X reuses it. Every handler returns early when there is no view model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Charting;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ChartView;
using Talrovel.Core.Produktdaten.Ui.ViewModels;

namespace Talrovel.Core.Produktdaten.Ui.Views
{
    /// <summary>
    /// Interaction logic for KennlinienChartControl.xaml
    /// </summary>
    public partial class KennlinienChartControl : UserControl
    {
        double oldX;

        public KennlinienChartControl()
        {
            InitializeComponent();
        }

        private void ProduktbildImage_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (this.ViewModel == null) return;
            ViewModel.ProduktbildYPosition = this.Chart.ActualHeight - e.NewSize.Height;
        }

        private KennlinienViewModel ViewModel => (KennlinienViewModel)this.DataContext;

        public bool IsProduktbildVisible => this.ViewModel?.IsProduktbildVisible ?? true;

        public bool IsChartHeaderVisible => this.ViewModel?.IsChartHeaderVisible ?? true;



        #region XAxis
        private void XAxis_OnActualRangeChanged(object sender, NumericalRangeChangedEventArgs e)
        {
            if (this.ViewModel == null) return;
            var a = this.ProduktbildImage.Width / 2;
            // Converts half the picture width from pixels to axis units by scaling with range
            // maximum over control width; with width 100, maximum 500 and control width 1000, v is
            // 25 and X becomes 500 - 25 - 2 = 473.
            var v = a * e.NewRange.Maximum / this.DruckverlustKennlinienChart.ActualWidth;

            this.ViewModel.ProduktbildXPosition = e.NewRange.Maximum - v - v * 0.08;
            this.oldX = this.ViewModel.ProduktbildXPosition;
        }
        #endregion

        #region YAxis
        private void YAxis_OnActualRangeChanged(object sender, NumericalRangeChangedEventArgs e)
        {
            if (this.ViewModel == null) return;
            this.ViewModel.ProduktbildYPosition = e.NewRange.Maximum / 2;
        }
        #endregion

        private void FrameworkElement_OnDataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            if (this.ViewModel == null) return;
            // An X below 0.1 in magnitude counts as unset.
            if (Math.Abs(this.ViewModel.ProduktbildXPosition) < 0.1)
            {
                this.ViewModel.ProduktbildXPosition = this.oldX;
            }
        }
    }
}
