/*
 * Code-behind of the linear chart for an adjustable valve. Like the pressure-reducer chart, it
 * places the product picture at the top right on each axis range change and restores near-zero
 * positions from the last computed ones. It also exposes the control-band text and its visibility.
 * Each new DataContext moves the PropertyChanged subscription to the new view model, re-applies
 * the label template selector and fixes a major step of 1 for non-adjustable valves.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Produktdaten.Ui.Annotations;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Telerik.Windows.Controls.ChartView;

namespace Talrovel.Core.Produktdaten.Ui.Views
{
    public partial class DruckverlustKennlinieFürEinstellbaresVentilLinearChartControl : INotifyPropertyChanged
    {
        /// <summary>
        /// Last picture positions in axis units; they start at 0 and survive view model changes.
        /// </summary>
        private double _oldX;
        private double _oldY;

        public event PropertyChangedEventHandler PropertyChanged;

        public DruckverlustKennlinieFürEinstellbaresVentilLinearChartControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Any property change of the view model, not only RegelDifferenz, refreshes the label
        /// text.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(RegelDifferenzString));
        }

        private EinstellbaresVentilLinearViewModel ViewModel => (EinstellbaresVentilLinearViewModel)DataContext;

        public bool IsProduktbildVisible => ViewModel?.IsProduktbildVisible ?? true;

        public bool IsChartHeaderVisible => ViewModel?.IsChartHeaderVisible ?? true;

        /// <summary>
        /// Shown only while the view model has a RegelDifferenz; no view model counts as none.
        /// </summary>
        public bool IsRegelDifferenzVisible => ViewModel?.RegelDifferenz != null;

        /// <summary>
        /// No decimals, e.g. 2.4 gives "XP-Band: 2 K", and a null value leaves the number blank.
        /// </summary>
        public string RegelDifferenzString => string.Format("XP-Band: {0:F0} K", ViewModel?.RegelDifferenz);

        private void XAxis_OnActualRangeChanged(object sender, Telerik.Charting.NumericalRangeChangedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            var factor = (ProduktbildImage.Width / 2) * e.NewRange.Maximum / Linear.ActualWidth;
            // An 8% margin, e.g. image width 100, maximum 50 and control width 500 give factor 5
            // and X = 44.6.
            ViewModel.ProduktbildXPosition = e.NewRange.Maximum - factor - (factor * 0.08); 
            
            _oldX = ViewModel.ProduktbildXPosition;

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

            var factor = (ProduktbildImage.ActualHeight / 2) * e.NewRange.Maximum / Linear.ActualHeight;

            // A 40% margin, e.g. image height 60, maximum 10 and control height 300 give factor 1
            // and Y = 8.6.
            ViewModel.ProduktbildYPosition = e.NewRange.Maximum - factor - (factor * 0.4);
            _oldY = ViewModel.ProduktbildYPosition;

            if (Math.Abs(ViewModel.ProduktbildXPosition) < 0.1)
            {
                ViewModel.ProduktbildXPosition = _oldX;
            }
        }

        private void FrameworkElement_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Unsubscribe from the previous view model first, so a replaced one stops driving this
            // label and a reassigned one is not handled twice.
            if (e.OldValue is EinstellbaresVentilLinearViewModel oldContext)
            {
                oldContext.PropertyChanged -= ViewModel_PropertyChanged;
            }

            if (ViewModel == null)
            {
                return;
            }

            if (Math.Abs(ViewModel.ProduktbildXPosition) < 0.1)
            {
                ViewModel.ProduktbildXPosition = _oldX;
            }

            if (Math.Abs(ViewModel.ProduktbildYPosition) < 0.1)
            {
                ViewModel.ProduktbildYPosition = _oldY;
            }

            //https://www.telerik.com/support/whats-new/wpf/release-history/q2-2019-795/radchart-for-wpf/2019-2-606-features.mdx#DataTemplateSelector
            //Da das LabelTemplateSelector Property sich nicht verändert, wenn ein anderes ViewModel zugewiesen wird, muss nun dieses neu gesetzt werden.
            //Somit wird die DataTemplateSelector-Routine wie beim Laden aufgerufen.
            DataTemplateSelector templateSelector = this.LinearAxis.LabelTemplateSelector;
            this.LinearAxis.LabelTemplateSelector = null;
            this.LinearAxis.LabelTemplateSelector = templateSelector;

            // Non-adjustable valves get one axis label per whole unit; otherwise MajorStep is left
            // as it is.
            if (!ViewModel.IsEinstellbaresVentil)
            {
                LinearAxis.MajorStep = 1;
            }

            // Subscribing only after the null check keeps one matching unsubscribe for the next
            // DataContext change.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
