/*
 * Keeps the product image annotation near the top-right corner of the chart while the axes zoom.
 * Each axis range change computes one coordinate in axis units from the new maximum, the image
 * size and the control size. It writes that coordinate to the view model and remembers it in _oldX
 * or _oldY. A coordinate whose magnitude is below 0.1 counts as unset, so the handlers and the
 * data-context change fill it from the remembered value, and a new view model takes over the last
 * position.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using Talrovel.Core.Produktdaten.Ui.Views;

using Telerik.Charting;
using Telerik.Windows.Controls.ChartView;
using Talrovel.Core.Produktdaten.Ui.ViewModels;

namespace Talrovel.Core.Produktdaten.Ui.Views
{
    /// <summary>
    /// Ein Diagramm zur Darstellung von <see cref="DruckverlustKennlinieFürAufDruckDifferenzEinstellbaresVentilViewModel"/>.
    /// </summary>
    public partial class DruckverlustKennlinieFürAufDruckDifferenzEinstellbaresVentilLinearChartControl : UserControl
    {
        /// <summary>
        /// Last computed positions in axis units, starting at 0 and kept across view model changes.
        /// </summary>
        private double _oldX;
        private double _oldY;


        public DruckverlustKennlinieFürAufDruckDifferenzEinstellbaresVentilLinearChartControl()
        {
            InitializeComponent();
        }

        private DruckverlustKennlinieFürAufDruckDifferenzEinstellbaresVentilViewModel ViewModel => (DruckverlustKennlinieFürAufDruckDifferenzEinstellbaresVentilViewModel)DataContext;

        public bool IsProduktbildVisible => ViewModel?.IsProduktbildVisible ?? true;

        public bool IsChartHeaderVisible => ViewModel?.IsChartHeaderVisible ?? true;

        // Breite des Produktbils des Ventil im Chart abhängig vom Zoom-Faktor der Chart anpassen: 
        // Produktbild XPosition auch anpassen: 
        private void XAxis_OnActualRangeChanged(object sender, NumericalRangeChangedEventArgs e)
        {
            if (ViewModel == null) return;
            var h = ProduktbildImage.Width / 2;
            // Converts half the image width from pixels to axis units. For example, a 100-pixel
            // image, a range maximum of 50 and a 500-pixel control give 50 * 50 / 500 = 5, so X
            // becomes 50 - 5 - 0.4 = 44.6.
            var zoom = h * e.NewRange.Maximum / Linear.ActualWidth;
            ViewModel.ProduktbildXPosition = e.NewRange.Maximum - zoom - zoom * 0.08;
            _oldX = ViewModel.ProduktbildXPosition;
            if (Math.Abs(ViewModel.ProduktbildYPosition) < 0.1) ViewModel.ProduktbildYPosition = _oldY;
        }

        // Höhe des Produktbils des Ventil im Chart abhängig vom Zoom-Faktor der Chart anpassen
        // Produktbild YPosition auch anpassen: 
        private void YAxis_OnActualRangeChanged(object sender, NumericalRangeChangedEventArgs e)
        {
            if (ViewModel == null) return;
            var h = ProduktbildImage.ActualHeight / 2;
            var zoom = h * e.NewRange.Maximum / Linear.ActualHeight;
            // Works like X, but it uses the rendered image height and leaves a wider 0.4 margin.
            ViewModel.ProduktbildYPosition = e.NewRange.Maximum - zoom - zoom * 0.4;
            _oldY = ViewModel.ProduktbildYPosition;
            if (Math.Abs(ViewModel.ProduktbildXPosition) < 0.1) ViewModel.ProduktbildXPosition = _oldX;
        }

        private void FrameworkElement_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (ViewModel == null) return; // XAML-Designer

            if (Math.Abs(ViewModel.ProduktbildXPosition) < 0.1) ViewModel.ProduktbildXPosition = _oldX;
            if (Math.Abs(ViewModel.ProduktbildYPosition) < 0.1) ViewModel.ProduktbildYPosition = _oldY;

            // Update-Hack: 
            var templateSelector = LinearAxis.LabelTemplateSelector;
            // Clearing and reassigning the selector makes the axis rebuild its labels for the new
            // data context.
            LinearAxis.LabelTemplateSelector = null;
            LinearAxis.LabelTemplateSelector = templateSelector;
        }
    }
}
