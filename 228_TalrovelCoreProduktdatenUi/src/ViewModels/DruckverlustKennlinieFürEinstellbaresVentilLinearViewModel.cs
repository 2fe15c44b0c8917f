/*
 * Turns the characteristic of an adjustable valve into chart series. Each valve setting becomes an
 * x value, and its y value, of any struct type, is mapped to double by a supplied converter. The
 * constructor first builds the curve and the axis ranges in the private SetKennlinie, then the
 * operating point. Only after that does it build the valve-authority band and the target kv line,
 * because those read the axis bounds and data range set earlier. Visibility properties decide
 * whether the band, the kv line and the setting labels show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.WpfConverter;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Produktdaten.Ui.Properties;
using Talrovel.Material.TechnicalData;
using Telerik.Charting;
using HeizungsArmaturen = Talrovel.Material.TechnicalData.HeizungsArmaturen;
using WpfConverters = Talrovel.Common.DomainTypes.WpfConverter.WpfConverters;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
    public class DruckverlustKennlinieFürEinstellbaresVentilLinearViewModel<TYValue>
        : EinstellbaresVentilLinearViewModel where TYValue : struct
    {
        /// <summary>
        /// Maps the generic y value to the chart's double scale, and is used for every curve point,
        /// the operating point and the authority band.
        /// </summary>
        private readonly Func<TYValue, double> _convertYValueToDouble;
        /// <summary>
        /// This flag alone decides KvSollLinieVisibility, regardless of whether a target kv was
        /// given.
        /// </summary>
        private readonly bool _yWertIstKvWert;

        /// <summary>
        /// Single-entry list holding the label anchor at the right end of the target kv line.
        /// </summary>
        private List<WertePaar> _kvSollBeschriftungsPosition;
        public string TextMax { get; set; }
        public string TextMin { get; set; }
        public KvWert? KvSoll { get; }
        public double? Ventilautorität { get; set; }
        public List<MixedWertePaar> Kennlinie { get; set; }
        public List<ScatterDataPoint> VentilautoritätRange { get; set; }
        /// <summary>
        /// These are taken from the curve points themselves rather than from the axis bounds, which
        /// for adjustable valves extend to the right of the data.
        /// </summary>
        public double XMinimum { get; set; }
        public double XMaximum { get; set; }

        //Punkte für den Zeichnunge der Range im Diagramm
        public List<WertePaar> MaxAutoritätsbereich { get; set; }
        public List<WertePaar> MinAutoritätsbereich { get; set; }

        public bool IsVentilautorität => Ventilautorität != null;

        public Visibility EinstellungenVisible { get; }
        public DruckverlustKennlinieFürEinstellbaresVentilLinearViewModel(IArmatur einstellbaresVentil, KvWert? kvSoll,
            IKennlinieFürEinstellbaresVentil<TYValue> kennlinieFürEinstellbaresVentil,
            IMaterialRepository materialRepository,
            Verhältnis? maxAutorität, Verhältnis? minAutorität, TYValue? maxAutoritätY, TYValue? minAutoritätY,
            double? ventilAutorität, HeizungsArmaturen.VentilEinstellung ventilEinstellung,
            Func<TYValue, double> convertYValueToDouble,
            string xAchsenbeschriftung, string yAchsenbeschriftung,
            string xAchsenToolTipEinheit, string yAchsenToolTipEinheit,
            double? regelDifferenz, bool yWertIstKvWert, WpfConverters.CommonValueConverterTag yvalueKennung)
            : base(materialRepository, xAchsenbeschriftung, yAchsenbeschriftung, xAchsenToolTipEinheit,
                yAchsenToolTipEinheit, regelDifferenz)

        {
            YvalueKennung = yvalueKennung;
            _convertYValueToDouble = convertYValueToDouble;
            _yWertIstKvWert = yWertIstKvWert;
            DataPointToolTipLabelXAxis = Resources.Kennlinie_Einstellwert;
            DataPointToolTipUnitXAxis = xAchsenToolTipEinheit;
            DataPointToolTipUnitYAxis = yAchsenToolTipEinheit;

            DatanormLink = einstellbaresVentil.DatanormLink;
            // Must run before anything that reads Kennlinie or the axis bounds. An empty source
            // characteristic makes it throw from First().
            SetKennlinie(kennlinieFürEinstellbaresVentil);
            Betriebspunkt = TrySetBetriebspunkt(ventilEinstellung, kennlinieFürEinstellbaresVentil);
            KvSoll = kvSoll;
            Ventilautorität = ventilAutorität;
            if (Kennlinie == null) return;

            DatanormLink = einstellbaresVentil.DatanormLink;
            XMinimum = Kennlinie.Select(x => x.X).Min();
            XMaximum = Kennlinie.Select(x => x.X).Max();

            

            // Only when both authority limits are set are the matching Y values read with .Value,
            // so maxAutoritätY and minAutoritätY must then be set too, or .Value throws.
            if (maxAutorität != null && minAutorität != null)
            {
                var scatterMaxAutoritätDataPointLeft = new ScatterDataPoint()
                {
                    XValue = XAxisProperties.Minimum,
                    YValue = _convertYValueToDouble(maxAutoritätY.Value)
                };

                var scatterMaxAutoritätDataPointMaxRight = new ScatterDataPoint()
                {
                    XValue = XAxisProperties.Maximum,
                    YValue = _convertYValueToDouble(maxAutoritätY.Value)
                };

                var scatterMinAutoritätDataPointLeft = new ScatterDataPoint()
                {
                    XValue = XAxisProperties.Minimum,
                    YValue = _convertYValueToDouble(minAutoritätY.Value)
                };

                var scatterMinAutoritätDataPointRight = new ScatterDataPoint()
                {
                    XValue = XAxisProperties.Maximum,
                    YValue = _convertYValueToDouble(minAutoritätY.Value)
                };

                // The points are listed left-max, right-max, right-min, left-min, so they trace a
                // rectangle spanning the full x axis between the two authority heights.
                VentilautoritätRange = new List<ScatterDataPoint>()
                {
                    scatterMaxAutoritätDataPointLeft,
                    scatterMaxAutoritätDataPointMaxRight,
                    scatterMinAutoritätDataPointRight,
                    scatterMinAutoritätDataPointLeft
                };

                // Label anchors sit at the left axis edge, at each limit's height.
                MinAutoritätsbereich = new List<WertePaar>()
                                       {
                                           new WertePaar(XAxisProperties.Minimum, _convertYValueToDouble(minAutoritätY.Value))
                                       };

                // For example, a limit with InProzent 25.4 gives the label text "a25 %".
                TextMax = "a" + maxAutorität.Value.InProzent.ToString("F0") + " %";

                MaxAutoritätsbereich = new List<WertePaar>()
                                       {
                                           new WertePaar(XAxisProperties.Minimum, _convertYValueToDouble(maxAutoritätY.Value))
                                       };

                TextMin = "a" + minAutorität.Value.InProzent.ToString("F0") + " %";
            }
            else
            {
                // Visibility.Visible is the enum's default value, so the band shows unless this
                // branch collapses it.
                AutoritätsbereichVisibility = Visibility.Collapsed;
            }

            // Builds a horizontal line at the target kv converted to m³/h, running from x = 0 to
            // the largest data x. Its right end anchors the label.
            if (KvSoll != null)
            {
                KvSollLinie = new List<WertePaar>();
                var wertePaar = new WertePaar(0, KvSoll.Value.GetGlobalValueInM3H());
                var wertePaar2 = new WertePaar(XMaximum, KvSoll.Value.GetGlobalValueInM3H());

                KvSollLinie.Add(wertePaar);
                KvSollLinie.Add(wertePaar2);

                KvSollBeschriftungsPosition = new List<WertePaar>() {wertePaar2};
            }

            // Setting labels are hidden only when every point is a stepless setting.
            EinstellungenVisible = Kennlinie.All(k => k.IsStufenloseEinstellung)
                ? Visibility.Collapsed
                : Visibility.Visible;
        }

        public Visibility AutoritätsbereichVisibility { get; set; }

        public List<WertePaar> KvSollBeschriftungsPosition
        {
            get { return _kvSollBeschriftungsPosition; }
            set
            {
                _kvSollBeschriftungsPosition = value;
                OnPropertyChanged("KvSollBeschriftungsPosition");
            }
        }

        public List<WertePaar> KvSollLinie { get; set; }

        public Visibility KvSollLinieVisibility
        {
            get
            {
                if (!_yWertIstKvWert)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Returns no operating point when there is no setting. Otherwise it returns a single point
        /// whose x is the setting's numeric form and whose y comes from the characteristic through
        /// the converter, placed the same way as the curve points.
        /// </summary>
        private List<WertePaar> TrySetBetriebspunkt(HeizungsArmaturen.VentilEinstellung ventilEinstellung,
            IKennlinieFürEinstellbaresVentil<TYValue> kennlinieFürEinstellbaresVentil)
        {
            return ventilEinstellung == null
                ? null
                : new List<WertePaar>()
                  {
                      new WertePaar(
                          kennlinieFürEinstellbaresVentil.GetVentilEinstellungAsNumerisch(ventilEinstellung),
                          _convertYValueToDouble(
                              kennlinieFürEinstellbaresVentil.GetYWert(ventilEinstellung)))
                  };
        }

        /// <summary>
        /// Does nothing, because this view model builds its curve from the characteristic interface
        /// in the private overload instead.
        /// </summary>
        protected override void SetKennlinie(IArmatur armatur)
        {
        }

        /// <summary>
        /// Rebuilds Kennlinie from scratch and sets IsEinstellbaresVentil, which picks the axis
        /// layout below.
        /// </summary>
        private void SetKennlinie(IKennlinieFürEinstellbaresVentil<TYValue> kennlinieFürEinstellbaresVentil)
        {
            Kennlinie = new List<MixedWertePaar>();
            IsEinstellbaresVentil = true;
            // A single setting is treated as an on/off valve. It is drawn as two points at x 0.99
            // and 1.01 with the same y, giving a short flat segment around 1.
            if (kennlinieFürEinstellbaresVentil.Kennlinie.Count == 1)
            {
                //Es darf immer nur eine Auf-Zu Einstellung geben -  passiert hier im viewmodel keine Prüfung nach Completeness der Einstellungen
                IsEinstellbaresVentil = false;
                var ventilKennlinie = kennlinieFürEinstellbaresVentil.Kennlinie.First();

                // Numeric settings get no text label, while other settings carry their value as
                // text formatted with one decimal.
                MixedWertePaar linkerWert = new MixedWertePaar(0.99,
                    _convertYValueToDouble(ventilKennlinie.Value), ventilKennlinie.Key.IsNumerisch? null: ventilKennlinie.Key.GetEinstellungAsString("F1"),ventilKennlinie.Key.IsStufenloseEinstellung);
                Kennlinie.Add(linkerWert);
                MixedWertePaar rechterWert = new MixedWertePaar(1.01,
                    _convertYValueToDouble(ventilKennlinie.Value), ventilKennlinie.Key.IsNumerisch ? null : ventilKennlinie.Key.GetEinstellungAsString("F1"), ventilKennlinie.Key.IsStufenloseEinstellung);
                Kennlinie.Add(rechterWert);
            }
            else
            {
                // Each setting becomes a point at its numeric setting value, in the order the
                // characteristic yields them.
                foreach (var wertePaar in kennlinieFürEinstellbaresVentil.Kennlinie)
                {
                    MixedWertePaar mixedWertePaar = new MixedWertePaar(
                        kennlinieFürEinstellbaresVentil.GetVentilEinstellungAsNumerisch(wertePaar.Key),
                        _convertYValueToDouble(wertePaar.Value), wertePaar.Key.IsNumerisch ? null : wertePaar.Key.GetEinstellungAsString("F1"),wertePaar.Key.IsStufenloseEinstellung);
                    Kennlinie.Add(mixedWertePaar);
                }
            }
            if (IsEinstellbaresVentil)
            {
                // The axis runs from the smaller to the larger of the first and last x, plus 1.1
                // on the right. For example, settings 1 to 6 give an axis of 1 to 7.1. Only the
                // first and last points are compared, not all of them.
                XAxisProperties.Maximum = Math.Max(Kennlinie.First().X, Kennlinie.Last().X) + 1.1;
                XAxisProperties.Minimum = Math.Min(Kennlinie.First().X, Kennlinie.Last().X);
                
            }
            else
            {

                // For the on/off case, the axis spans exactly 0.99 to 1.01.
                XAxisProperties.Maximum = Kennlinie.Last().X;
                XAxisProperties.Minimum = Kennlinie.First().X;
            }
            // Leaves 20 % headroom above the highest point. For example, a top y of 5 gives an
            // axis maximum of 6.
            YAxisProperties.Maximum = Kennlinie.Max(m => m.Y) * 1.2;

            
        }
        
    }
}
