/*
 * Shows a pump characteristic chart and decides whether a header area is shown. Changes to
 * CurveParameters, IsDeltaPMode, OperationMode or PumpLevelId all call Refresh, which rebuilds
 * PlotModel from CurveParameters or sets it to null. Setting PlotModel raises PropertyChanged, and
 * the PlotView in the XAML is bound to PlotModel by element name, so a new model reaches the
 * screen. The four header properties only raise a change notice for HeaderVisibility, which is
 * worked out again on each read and never touches the plot.
 */
using Talrovel.Material.CharacteristicCurves.Factories;
using Talrovel.Material.CharacteristicCurves.Model;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Common.DomainTypes.Globalization;

namespace Talrovel.Core.Produktdaten.Ui.Oxy
{
    /// <summary>
    /// Interaktionslogik für PumpControl.xaml
    /// </summary>
    public partial class PumpControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for PlotModel; only the PlotModel setter writes it, so every change goes
        /// through that setter's notification.
        /// </summary>
        private OxyPlot.PlotModel _plotModel;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling member's name when no name is passed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Defaults to false; any change triggers a full chart rebuild through Refresh.
        /// </summary>
        public static readonly DependencyProperty IsDeltaPModeProperty =
            DependencyProperty.Register("IsDeltaPMode", typeof(bool), typeof(PumpControl),
                new FrameworkPropertyMetadata(false, OnIsDeltaPModeChanged));

        public bool IsDeltaPMode
        {
            get { return (bool)GetValue(IsDeltaPModeProperty); }
            set { SetValue(IsDeltaPModeProperty, value); }
        }

        private static void OnIsDeltaPModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PumpControl control = d as PumpControl;
            if (e.NewValue == null)
                return;
            control.Refresh();
        }

        /// <summary>
        /// Starts at the enum's default value; a change rebuilds the chart like the other
        /// curve-related settings.
        /// </summary>
        public static readonly DependencyProperty OperationModeProperty =
            DependencyProperty.Register("OperationMode", typeof(PumpOperationMode), typeof(PumpControl),
                new FrameworkPropertyMetadata(default(PumpOperationMode), OnOperationModeChanged));

        public PumpOperationMode OperationMode
        {
            get { return (PumpOperationMode)GetValue(OperationModeProperty); }
            set { SetValue(OperationModeProperty, value); }
        }

        private static void OnOperationModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PumpControl control = d as PumpControl;
            if (e.NewValue == null)
                return;
            control.Refresh();
        }

        /// <summary>
        /// Starts as null, so the change callback runs only once a value is set.
        /// </summary>
        public static readonly DependencyProperty PumpLevelIdProperty =
          DependencyProperty.Register("PumpLevelId", typeof(string), typeof(PumpControl),
              new FrameworkPropertyMetadata(null, OnPumpLevelIdChanged));

        public string PumpLevelId
        {
            get { return (string)GetValue(PumpLevelIdProperty); }
            set { SetValue(PumpLevelIdProperty, value); }
        }

        private static void OnPumpLevelIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PumpControl control = d as PumpControl;
            if (e.NewValue == null)
                return;
            control.Refresh();
        }

        /// <summary>
        /// The only value Refresh builds the chart from; clearing it to null empties the chart.
        /// </summary>
        public static readonly DependencyProperty CurveParametersProperty =
          DependencyProperty.Register("CurveParameters", typeof(CurveParameters), typeof(PumpControl),
              new FrameworkPropertyMetadata(null,
                  OnCurveParametersChanged));

        public CurveParameters CurveParameters
        {
            get { return (CurveParameters)GetValue(CurveParametersProperty); }
            set { SetValue(CurveParametersProperty, value); }
        }

        /// <summary>
        /// Unlike the other change callbacks, this one has no null check, so setting
        /// CurveParameters to null still reaches Refresh, whose null branch clears PlotModel.
        /// </summary>
        private static void OnCurveParametersChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as PumpControl;
            control.Refresh();
        }

        /// <summary>
        /// ProductImage, ManufacturerImage and both header lines share OnHeaderChanged, so changing
        /// any of them makes bindings read HeaderVisibility again.
        /// </summary>
        public static readonly DependencyProperty ProductImageProperty =
            DependencyProperty.Register("ProductImage", typeof(BitmapImage), typeof(PumpControl), new PropertyMetadata(null, OnHeaderChanged));
        public BitmapImage ProductImage
        {
            get { return (BitmapImage)GetValue(ProductImageProperty); }
            set { SetValue(ProductImageProperty, value); }
        }
        public static readonly DependencyProperty ManufacturerImageProperty =
            DependencyProperty.Register("ManufacturerImage", typeof(BitmapImage), typeof(PumpControl), new PropertyMetadata(null, OnHeaderChanged));
        public BitmapImage ManufacturerImage
        {
            get { return (BitmapImage)GetValue(ManufacturerImageProperty); }
            set { SetValue(ManufacturerImageProperty, value); }
        }
        public static readonly DependencyProperty ChartHeaderZeile1Property =
            DependencyProperty.Register("ChartHeaderZeile1", typeof(string), typeof(PumpControl), new PropertyMetadata(null, OnHeaderChanged));
        public string ChartHeaderZeile1
        {
            get { return (string)GetValue(ChartHeaderZeile1Property); }
            set { SetValue(ChartHeaderZeile1Property, value); }
        }
        public static readonly DependencyProperty ChartHeaderZeile2Property =
            DependencyProperty.Register("ChartHeaderZeile2", typeof(string), typeof(PumpControl), new PropertyMetadata(null, OnHeaderChanged));
        public string ChartHeaderZeile2
        {
            get { return (string)GetValue(ChartHeaderZeile2Property); }
            set { SetValue(ChartHeaderZeile2Property, value); }
        }

        public PumpControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Public, so callers can force a rebuild without changing a property; each call creates a
        /// new model from the current CurveParameters.
        /// </summary>
        public void Refresh()
        {
            if (CurveParameters == null)
            {
                PlotModel = null;
                return;
            }
            // CultureInfo.CurrentCulture is read at each call, so a rebuild uses the culture in
            // effect at that moment, not the one at construction.
            PlotModel = CharacteristicCurveFactory.TryCreate(CurveParameters, null, CultureInfo.CurrentCulture, null);
        }

        private static void OnHeaderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as PumpControl).UpdateHeader();
        }
        /// <summary>
        /// Only sends a notification, because HeaderVisibility holds no stored state and is
        /// computed on each read.
        /// </summary>
        private void UpdateHeader()
        {
            OnPropertyChanged(nameof(HeaderVisibility));
        }

        public OxyPlot.PlotModel PlotModel
        {
            get => _plotModel;
            set
            {
                // Assigning the same model again, or null while it is already null, returns early
                // and raises no notification.
                if (Equals(value, _plotModel))
                {
                    return;
                }

                _plotModel = value;
                OnPropertyChanged("");
            }
        }
        /// <summary>
        /// Visible when at least one header source is set. Example: both images are null,
        /// ChartHeaderZeile1 is an empty string and ChartHeaderZeile2 is set to text, so the result
        /// is Visible. If ChartHeaderZeile2 were empty too, the result would be Collapsed.
        /// </summary>
        public Visibility HeaderVisibility
        {
            get
            {

                if (ProductImage != null || ManufacturerImage != null || !string.IsNullOrEmpty(ChartHeaderZeile1) || !string.IsNullOrEmpty(ChartHeaderZeile2))
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
        }
    }
}
