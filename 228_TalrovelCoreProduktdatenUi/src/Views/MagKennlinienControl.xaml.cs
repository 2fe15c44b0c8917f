/*
 * Places an image held by the chart's custom annotation near the chart's top-right corner, in axis
 * units. The two axis range handlers store each axis's new maximum. LayoutUpdated then calls
 * CalculateProduktbildPosition, which finds the first Image in the annotation, converts half its
 * pixel size to axis units and publishes XPosition and YPosition through PropertyChanged. Until a
 * range handler has run, the stored maximum is zero, so the matching position stays zero.
 */
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Charting;
using Telerik.Windows.Controls.ChartView;

namespace Talrovel.Core.Produktdaten.Ui.Views
{
    public partial class MagKennlinienControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Chart pixel size and axis maxima shared by the range handlers and
        /// CalculateProduktbildPosition; the size fields are read again from the chart before each
        /// use.
        /// </summary>
        double _pumpenkennlinienChartActualWidthXAxis;
        double _newRangeMaximumXAxis;
        double _newRangeMaximumYAxis;
        double _pumpenkennlinienChartActualHeightYAxis;

        public MagKennlinienControl()
        {
            this.InitializeComponent();
            // The position is recomputed after each layout pass, so changes to size or axis range
            // take effect at the next pass.
            this.LayoutUpdated += MagKennlinienControl_LayoutUpdated;
        }

        private void MagKennlinienControl_LayoutUpdated(object sender, EventArgs e)
        {
            this.CalculateProduktbildPosition();
        }

        private double _xPosition;
        public double XPosition
        {
            get => _xPosition;
            set
            {
                _xPosition = value;
                OnPropertyChanged("XPosition");
            }
        }

        private double _yPosition;
        public double YPosition
        {
            get => _yPosition;
            set
            {
                _yPosition = value;
                OnPropertyChanged("YPosition");
            }
        }

        public KennlinienViewModel ViewModel => (this.DataContext as KennlinienViewModel);

        public bool IsProduktbildVisible => this.ViewModel?.IsProduktbildVisible ?? true;

        public bool IsChartHeaderVisible => this.ViewModel?.IsChartHeaderVisible ?? true;

        public void CalculateProduktbildPosition()
        {
            var produktbildControl = FindVisualChild<Image>(this.CartesianCustomAnnotation1);

            // Without an image there is nothing to measure, so the previous positions are kept.
            if (produktbildControl == null)
            {
                return;
            }

            this._pumpenkennlinienChartActualWidthXAxis = this.MagKennlinienChart.ActualWidth;
            // Half the image width converted from pixels to X-axis units: a 40 px image, maximum
            // 100 and a 500 px chart give x = 20*100/500 = 4, so XPosition = 100 - 4 - 0.32 =
            // 95.68.
            double x = (produktbildControl.ActualWidth / 2) * _newRangeMaximumXAxis / _pumpenkennlinienChartActualWidthXAxis;
            // Adjust the x-position of the image so it is slightly offset from the right edge of the chart.
            XPosition = _newRangeMaximumXAxis - x - (x * 0.08);

            this._pumpenkennlinienChartActualHeightYAxis = this.MagKennlinienChart.ActualHeight;
            double y = (produktbildControl.ActualHeight / 2) * _newRangeMaximumYAxis / _pumpenkennlinienChartActualHeightYAxis;
            // Same conversion vertically, with a 40% margin: a 60 px image, maximum 50 and a 300
            // px chart give y = 5, so YPosition = 50 - 5 - 2 = 43.
            YPosition = _newRangeMaximumYAxis - y - (y * 0.4);
        }

        /// <summary>
        /// Depth-first search that tests each child before descending into it and returns the first
        /// match, or null when the subtree has none.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj) where childItem : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);

                if (child != null && child is childItem)
                {
                    return (childItem)child;
                }
                else
                {
                    childItem childOfChild = FindVisualChild<childItem>(child);
                    if (childOfChild != null)
                    {
                        return childOfChild;
                    }
                }
            }

            return null;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void NumericalAxis_OnActualRangeChanged(object sender, NumericalRangeChangedEventArgs e)
        {
            this._pumpenkennlinienChartActualWidthXAxis = this.MagKennlinienChart.ActualWidth;
            // Only stores the maximum; the image moves at the next layout pass.
            _newRangeMaximumXAxis = e.NewRange.Maximum;
        }

        private void YAchse_OnActualRangeChanged(object sender, NumericalRangeChangedEventArgs e)
        {
            this._pumpenkennlinienChartActualHeightYAxis = this.MagKennlinienChart.ActualHeight;
            _newRangeMaximumYAxis = e.NewRange.Maximum;
        }
    }
}
