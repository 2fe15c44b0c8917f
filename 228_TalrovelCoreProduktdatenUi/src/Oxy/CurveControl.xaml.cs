/*
 * Shows the characteristic curves of a product (one chart per CurveParameters) under an optional
 * header of product picture, manufacturer picture and two text lines. Written from its callers:
 * 062's DcsValvePictureCreator renders it to a bitmap, 146's pump control and pump dialog place it.
 * Like PumpControl, a change of the curve parameters rebuilds the charts through
 * CharacteristicCurveFactory; a product without curves gives no chart.
 */
using Talrovel.Material.CharacteristicCurves.Factories;
using Talrovel.Material.CharacteristicCurves.Model;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Talrovel.Core.Produktdaten.Ui.Oxy
{
    public partial class CurveControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as an empty array rather than null, so bindings to PlotModels see no charts
        /// before the first Refresh.
        /// </summary>
        private OxyPlot.PlotModel[] _plotModels = new OxyPlot.PlotModel[0];
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the PlotModels setter raises
        /// PropertyChanged for itself without naming it.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The change callback rebuilds the charts whenever CurveParameters gets a new value,
        /// including null, which Refresh treats as an empty list.
        /// </summary>
        public static readonly DependencyProperty CurveParametersProperty =
            DependencyProperty.Register("CurveParameters", typeof(IEnumerable<CurveParameters>), typeof(CurveControl),
                new FrameworkPropertyMetadata(null, (d, e) => ((CurveControl)d).Refresh()));

        public IEnumerable<CurveParameters> CurveParameters
        {
            get { return (IEnumerable<CurveParameters>)GetValue(CurveParametersProperty); }
            set { SetValue(CurveParametersProperty, value); }
        }

        /// <summary>
        /// The four header properties share OnHeaderChanged, so any change to a picture or text
        /// line makes HeaderVisibility be read again.
        /// </summary>
        public static readonly DependencyProperty ProductImageProperty =
            DependencyProperty.Register("ProductImage", typeof(BitmapImage), typeof(CurveControl), new PropertyMetadata(null, OnHeaderChanged));
        public BitmapImage ProductImage
        {
            get { return (BitmapImage)GetValue(ProductImageProperty); }
            set { SetValue(ProductImageProperty, value); }
        }

        public static readonly DependencyProperty ManufacturerImageProperty =
            DependencyProperty.Register("ManufacturerImage", typeof(BitmapImage), typeof(CurveControl), new PropertyMetadata(null, OnHeaderChanged));
        public BitmapImage ManufacturerImage
        {
            get { return (BitmapImage)GetValue(ManufacturerImageProperty); }
            set { SetValue(ManufacturerImageProperty, value); }
        }

        public static readonly DependencyProperty ChartHeaderZeile1Property =
            DependencyProperty.Register("ChartHeaderZeile1", typeof(string), typeof(CurveControl), new PropertyMetadata(null, OnHeaderChanged));
        public string ChartHeaderZeile1
        {
            get { return (string)GetValue(ChartHeaderZeile1Property); }
            set { SetValue(ChartHeaderZeile1Property, value); }
        }

        public static readonly DependencyProperty ChartHeaderZeile2Property =
            DependencyProperty.Register("ChartHeaderZeile2", typeof(string), typeof(CurveControl), new PropertyMetadata(null, OnHeaderChanged));
        public string ChartHeaderZeile2
        {
            get { return (string)GetValue(ChartHeaderZeile2Property); }
            set { SetValue(ChartHeaderZeile2Property, value); }
        }

        public CurveControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Can also be called directly; each call reads CultureInfo.CurrentCulture anew, so the
        /// charts are built with the culture current at that moment.
        /// </summary>
        public void Refresh()
        {
            // Each CurveParameters gives at most one model and null results of TryCreate are
            // dropped, so e.g. three parameters of which one has no curve give two charts, and a
            // null or empty list gives an empty array.
            PlotModels = (CurveParameters ?? Enumerable.Empty<CurveParameters>())
                .Select(p => CharacteristicCurveFactory.TryCreate(p, null, CultureInfo.CurrentCulture, null))
                .Where(m => m != null)
                .ToArray();
        }

        public OxyPlot.PlotModel[] PlotModels
        {
            get => _plotModels;
            // Only Refresh replaces the array, and each replacement notifies; since PlotModels is
            // a plain property and not a dependency property, this notification is how the view
            // learns of new charts.
            private set
            {
                _plotModels = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// HeaderVisibility is computed and has no storage, so this callback is what tells bindings
        /// to read it again.
        /// </summary>
        private static void OnHeaderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((CurveControl)d).OnPropertyChanged(nameof(HeaderVisibility));
        }

        /// <summary>
        /// Visible when any picture is set or any text line is non-empty; with all four empty the
        /// header collapses.
        /// </summary>
        public Visibility HeaderVisibility =>
            ProductImage != null || ManufacturerImage != null || !string.IsNullOrEmpty(ChartHeaderZeile1) || !string.IsNullOrEmpty(ChartHeaderZeile2)
                ? Visibility.Visible
                : Visibility.Collapsed;
    }
}
