/*
 * Keeps a pressure-reducer chart's product picture near the top right corner. On each axis range
 * change, half the picture size is converted from pixels into axis units and the resulting corner
 * position is written into the view model. The last computed X and Y are kept so that a coordinate
 * still near zero, e.g. on a new view model, is filled from them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Telerik.Windows.Controls.ChartView;

namespace Talrovel.Core.Produktdaten.Ui.Views
{
    public partial class DruckMindererKennlinienControl 
    {
        private double _oldX;
        private double _oldY;

        public DruckMindererKennlinienControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A direct cast: null makes the handlers return early, but a DataContext of another type
        /// throws.
        /// </summary>
        private KennlinienViewModel ViewModel => (KennlinienViewModel)DataContext;

        public bool IsProduktbildVisible => ViewModel?.IsProduktbildVisible ?? true;

        public bool IsChartHeaderVisible => this.ViewModel?.IsChartHeaderVisible ?? true;

        private void XAxis_OnActualRangeChanged(object sender, Telerik.Charting.NumericalRangeChangedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            // Half the image width times range maximum over control width, less another 8%; e.g.
            // width 100, maximum 50 and control width 500 give factor 5 and X = 50 − 5 − 0.4 =
            // 44.6.
            var factor = (ProduktbildImage.Width / 2) * e.NewRange.Maximum / DruckverlustKennlinienChart.ActualWidth;
            ViewModel.ProduktbildXPosition = e.NewRange.Maximum - factor - (factor * 0.08);
            _oldX = ViewModel.ProduktbildXPosition;

            // Below 0.1 the Y position counts as unset and takes the last Y computed.
            if (Math.Abs(ViewModel.ProduktbildYPosition) < 0.1)
            {
                ViewModel.ProduktbildYPosition = _oldY;
            }
        }
        
        private void YAxis_OnActualRangeChanged(object sender, Telerik.Charting.NumericalRangeChangedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            // E.g. image height 60, maximum 10 and control height 300 give factor 1, and the 40%
            // margin yields Y = 10 − 1 − 0.4 = 8.6.
            var factor = (ProduktbildImage.ActualHeight / 2) * e.NewRange.Maximum / DruckverlustKennlinienChart.ActualHeight;

            ViewModel.ProduktbildYPosition = e.NewRange.Maximum - factor - (factor * 0.4);
            _oldY = ViewModel.ProduktbildYPosition;

            if (Math.Abs(ViewModel.ProduktbildXPosition) < 0.1)
            {
                ViewModel.ProduktbildXPosition = _oldX;
            }
        }
        
        private void FrameworkElement_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            // A new view model may arrive with unset positions while the axis range stays the same
            // and raises no event, so the last values are reused.
            if (Math.Abs(ViewModel.ProduktbildXPosition) < 0.1)
            {
                ViewModel.ProduktbildXPosition = _oldX;
            }

            if (Math.Abs(ViewModel.ProduktbildYPosition) < 0.1)
            {
                ViewModel.ProduktbildYPosition = _oldY;
            }
        }
    }
}
