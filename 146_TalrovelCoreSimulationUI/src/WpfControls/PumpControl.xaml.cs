/*
 * Shows a selected simulation pump's characteristic curve with its product image, maker logo and
 * two header lines. Choosing a pump fills these change-notifying properties, which the chart and
 * images bind to. It also builds one curve parameter set from the pump's target and current
 * operation points. Choosing no pump clears the curve and both images.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Simulation.Extensions;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Core.Simulation.UI.Annotations;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.TechnicalData.Pumpen;
using System.Drawing;
using System.Windows.Media.Imaging;
using Control = System.Windows.Controls.Control;

namespace Talrovel.Core.Simulation.UI.WpfControls
{
    public partial class PumpControl : SimulationControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Every change runs OnSelectedPumpChanged, which derives all the other display properties
        /// from the pump.
        /// </summary>
        public static readonly DependencyProperty SelectedPumpProperty = DependencyProperty.Register(
            nameof(SelectedPump),
            typeof(SimulationPump),
            typeof(PumpControl),
            new FrameworkPropertyMetadata(null, OnSelectedPumpChanged));

        private string _chartHeaderZeile1;

        private string _chartHeaderZeile2;

        /// <summary>
        /// Holds a single-element array while a pump is selected and null when none is.
        /// </summary>
        private IEnumerable<CurveParameters> _curveParameters;

        private BitmapImage _manufacturerLogo;

        private BitmapImage _produktbild;

        public PumpControl()
        {
            InitializeComponent();
        }

        public string ChartHeaderZeile1
        {
            get => _chartHeaderZeile1;
            set
            {
                _chartHeaderZeile1 = value;
                OnPropertyChanged(nameof(ChartHeaderZeile1));
            }
        }

        public string ChartHeaderZeile2
        {
            get => _chartHeaderZeile2;
            set
            {
                _chartHeaderZeile2 = value;
                OnPropertyChanged(nameof(ChartHeaderZeile2));
            }
        }

        public IEnumerable<CurveParameters> CurveParameters
        {
            get => _curveParameters;
            set
            {
                // Equals on the sequence compares references, so each new array built for a pump
                // still raises the change.
                if (Equals(value, _curveParameters))
                {
                    return;
                }

                _curveParameters = value;
                OnPropertyChanged(nameof(CurveParameters));
            }
        }

        public BitmapImage ManufacturerLogo
        {
            get => _manufacturerLogo;
            set
            {
                _manufacturerLogo = value;
                OnPropertyChanged(nameof(ManufacturerLogo));
            }
        }

        public BitmapImage Produktbild
        {
            get => _produktbild;
            set
            {
                _produktbild = value;
                OnPropertyChanged(nameof(Produktbild));
            }
        }

        public SimulationPump SelectedPump
        {
            get => (SimulationPump)GetValue(SelectedPumpProperty);
            set => SetValue(SelectedPumpProperty, value);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the name when it is omitted, though the setters here pass it
        /// explicitly.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private static void OnSelectedPumpChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is PumpControl pumpControl)
            {
                // Clears the curve and both images, but the header lines keep their last text.
                if (e.NewValue == null)
                {
                    pumpControl.SelectedPump = null;
                    pumpControl.CurveParameters = null;
                    pumpControl.Produktbild = null;
                    pumpControl.ManufacturerLogo = null;
                    return;
                }

                if (e.NewValue is SimulationPump simPump)
                {
                    // ShortText1 and ShortText2 become the chart's two header lines.
                    pumpControl.ChartHeaderZeile1 = simPump.ShortText1;
                    pumpControl.ChartHeaderZeile2 = simPump.ShortText2;
                    // Assigning the value that is already being set triggers no further change
                    // callback.
                    pumpControl.SelectedPump = simPump;
                    // These stay null when the pump has no image or logo, because
                    // ConvertToBitmapImage runs only on a present value.
                    pumpControl.Produktbild = simPump.Image?.ConvertToBitmapImage();
                    pumpControl.ManufacturerLogo = simPump.ManufacturerLogo?.ConvertToBitmapImage();

                    // Flows arrive in litres per hour and heads in centimetres. For example, a
                    // target of 1200 l/h at 350 cm becomes Volumenstrom.FromLtrProH(1200) and the
                    // pressure loss of a 350 cm head. The current operation point is converted
                    // twice into two separate BetriebsPunkt values, and Druck.Zero is passed as
                    // the pressure.
                    pumpControl.CurveParameters = new[]
                    {
                        new CurveParameters(simPump.Pump.PhysicalPump, null, null, null,
                            new BetriebsPunkt(Volumenstrom.FromLtrProH(simPump.Pump.TargetOperationPoint.VolumenstromInLiterProH),
                                DruckVerlust.FromHeight(Länge.FromCm(simPump.Pump.TargetOperationPoint.FörderHöheInCm))),
                            new BetriebsPunkt(
                                Volumenstrom.FromLtrProH(simPump.Pump.CurrentOperationPoint.VolumenstromInLiterProH),
                                DruckVerlust.FromHeight(Länge.FromCm(simPump.Pump.CurrentOperationPoint.FörderHöheInCm))), null, null,
                            new BetriebsPunkt(
                                Volumenstrom.FromLtrProH(simPump.Pump.CurrentOperationPoint.VolumenstromInLiterProH),
                                DruckVerlust.FromHeight(Länge.FromCm(simPump.Pump.CurrentOperationPoint.FörderHöheInCm))), Druck.Zero,
                            null, null, null, null, null, null, null, -1, null, false, null, false)
                    };
                }
            }
        }
    }
}
