/*
 * Turns six pressures of a product into chart geometry. Each pressure becomes a vertical line from
 * Y 0 to Y 180, and consecutive pressures bound four filled areas, while the minimal fill pressure
 * is drawn as a lone line. The constructor builds all point lists and annotation positions once
 * from the pressures passed in. Tooltips, area label texts and label positions are computed on
 * each read from the stored pressures using Druck arithmetic. The axis limits come from the safety
 * valve and static pressures, and every X value passes through GetGlobalValueInHPa so it matches
 * the displayed unit.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Produktdaten.Ui.Properties;
using Talrovel.Material.TechnicalData;
using System.Collections.Generic;
using Telerik.Charting;
using System;
using Talrovel.Core.Material.Contracts;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
    /// <summary>
    /// The base class takes the repository and axis texts and supplies OnPropertyChanged,
    /// Kurztext1, Kurztext2, SetChartHeader and the XMinimum that this class hides.
    /// </summary>
    public class MagKennlinienViewModel : KennlinienViewModel
    {
        #region Private Felder

        /// <summary>
        /// Private Variable <see cref="StatischerDruck"/>
        /// </summary>
        private readonly Druck? _statischerDruck;

        /// <summary>
        /// Private Variable <see cref="MindestBetriebsDruck"/>
        /// </summary>
        private readonly Druck? _mindestBetriebsDruck;

        /// <summary>
        /// Private Variable <see cref="MaximalFülldruck"/>
        /// </summary>
        private readonly Druck? _maximalFülldruck;

        /// <summary>
        /// Private Variable <see cref="MinimalFülldruck"/>
        /// </summary>
        private readonly Druck? _minimalFülldruck;

        /// <summary>
        /// Private Variable <see cref="AbsoluteYMax"/>
        /// </summary>
        private double _absoluteYMax;

        /// <summary>
        /// Private Variable <see cref="AbsoluteXMax"/>
        /// </summary>
        private double _absoluteXMax;

        /// <summary>
        /// Private Variable <see cref="EndDruck"/>
        /// </summary>
        private readonly Druck? _endDruck;

        /// <summary>
        /// Private Variable <see cref="SicherheitsVentilAnsprechDruck"/>
        /// </summary>
        private readonly Druck? _sicherheitsVentilAnsprechDruck;

        #endregion Private Felder

        #region Konstruktoren

        /// <summary>
        /// All six pressures are read through .Value with no null check, so every one must be
        /// supplied, and produkt must not be null. The areas only come out well formed when the
        /// pressures ascend as static, minimal operating, maximal fill, end, safety valve; nothing
        /// here sorts or checks that order.
        /// </summary>
        public MagKennlinienViewModel(Druck? statischerDruck,
                                      Druck? mindestBetriebsDruck,
                                      Druck? maximalFülldruck,
                                      Druck? minimalFüllDruck,
                                      Druck? endDruck,
                                      Druck? sicherheitsVentilAnsprechDruck,
                                      IProdukt produkt,
                                      IMaterialRepository materialRepository,
                                      string xAchsenbeschriftung,
                                      string yAchsenbeschriftung,
                                      string xAchsenToolTipEinheit,
                                      string yAchsenToolTipEinheit) :
            base(materialRepository,
                 xAchsenbeschriftung,
                 yAchsenbeschriftung,
                 xAchsenToolTipEinheit,
                 yAchsenToolTipEinheit)
        {
            // Kept for the tooltip, label and XMinimum properties, which read them again on each
            // access.
            _statischerDruck = statischerDruck;
            _mindestBetriebsDruck = mindestBetriebsDruck;
            _maximalFülldruck = maximalFülldruck;
            _minimalFülldruck = minimalFüllDruck;
            _endDruck = endDruck;
            _sicherheitsVentilAnsprechDruck = sicherheitsVentilAnsprechDruck;

            // This must be set before the points below, whose top Y is taken from AbsoluteYMax;
            // the setter also raises PropertyChanged.
            AbsoluteYMax = 200;
            // Example: a safety valve pressure of 3000 hPa gives 3100 hPa, converted by
            // FromHPaToGlobal, so the rightmost area ends inside the X axis.
            AbsoluteXMax = FromHPaToGlobal(sicherheitsVentilAnsprechDruck.Value.InHPa + 100);
            // Every vertical line stops at AbsoluteYMax minus this gap, 200 - 20 = 180, which
            // leaves room for the annotations placed at 190.
            const double obererDiagrammAbstand = 20;
            // Each pressure gets a bottom and a top point at the same X. Here
            // mindestBetriebsDruckPunkt1 is the top point, while for the other pressures Punkt1 is
            // the bottom.
            var statischerDruckPunkt1 = new ScatterDataPoint()
            {
                XValue = statischerDruck.Value.GetGlobalValueInHPa(),
                YValue = 0
            };
            var statischerDruckPunkt2 = new ScatterDataPoint()
            {
                XValue = statischerDruckPunkt1.XValue,
                YValue = AbsoluteYMax - obererDiagrammAbstand
            };
            var mindestBetriebsDruckPunkt1 = new ScatterDataPoint()
            {
                XValue = mindestBetriebsDruck.Value.GetGlobalValueInHPa(),
                YValue = (AbsoluteYMax - obererDiagrammAbstand)
            };
            var mindestBetriebsDruckPunkt2 = new ScatterDataPoint()
            {
                XValue = mindestBetriebsDruckPunkt1.XValue,
                YValue = 0
            };
            var maximalFülldruckPunkt1 = new ScatterDataPoint()
            {
                XValue = maximalFülldruck.Value.GetGlobalValueInHPa(),
                YValue = 0
            };
            var maximalFülldruckPunkt2 = new ScatterDataPoint()
            {
                XValue = maximalFülldruckPunkt1.XValue,
                YValue = (AbsoluteYMax - obererDiagrammAbstand)
            };

            var endDruckPunkt1 = new ScatterDataPoint()
            {
                XValue = endDruck.Value.GetGlobalValueInHPa(),
                YValue = 0
            };
            var endDruckPunkt2 = new ScatterDataPoint()
            {
                XValue = endDruckPunkt1.XValue,
                YValue = (AbsoluteYMax - obererDiagrammAbstand)
            };
            var SvAnsprechPunkt1 = new ScatterDataPoint()
            {
                XValue = sicherheitsVentilAnsprechDruck.Value.GetGlobalValueInHPa(),
                YValue = 0
            };
            var SvAnsprechPunkt2 = new ScatterDataPoint()
            {
                XValue = SvAnsprechPunkt1.XValue,
                YValue = AbsoluteYMax - obererDiagrammAbstand
            };
            // The minimal fill pressure gets its own pair, used only for PAMinLine and its
            // annotation and never as an area edge.
            var PAminPunkt1 = new ScatterDataPoint()
            {
                XValue = minimalFüllDruck.Value.GetGlobalValueInHPa(),
                YValue = 0
            };
            var PAminPunkt2 = new ScatterDataPoint()
            {
                XValue = PAminPunkt1.XValue,
                YValue = AbsoluteYMax - obererDiagrammAbstand
            };

            // Each area lists its corners as left bottom, left top, right top, right bottom, so
            // the polygon closes without crossing. Adjacent areas share the same point objects,
            // because ScatterDataPoint is a class, so changing one point moves the edge of both
            // areas.
            Bereich1 = new List<ScatterDataPoint>()
            {
                statischerDruckPunkt1,
                statischerDruckPunkt2,
                mindestBetriebsDruckPunkt1,
                mindestBetriebsDruckPunkt2
            };

            Bereich2 = new List<ScatterDataPoint>()
            {
                mindestBetriebsDruckPunkt2,
                mindestBetriebsDruckPunkt1,
                maximalFülldruckPunkt2,
                maximalFülldruckPunkt1
            };

            Bereich3 = new List<ScatterDataPoint>()
            {
                maximalFülldruckPunkt1,
                maximalFülldruckPunkt2,
                endDruckPunkt2,
                endDruckPunkt1
            };

            Bereich4 = new List<ScatterDataPoint>()
            {
                endDruckPunkt1,
                endDruckPunkt2,
                SvAnsprechPunkt2,
                SvAnsprechPunkt1
            };

            // A two-point vertical line at the minimal fill pressure.
            PAMinLine = new List<ScatterDataPoint>()
            {
                PAminPunkt1,
                PAminPunkt2
            };
            // The markers sit at Y 190, between the line tops at 180 and AbsoluteYMax at 200, each
            // at the X of its own pressure line.
            PStAnnotationPosition = new ScatterDataPoint()
            {
                YValue = 190,
                XValue = statischerDruckPunkt2.XValue
            };
            P0AnnotationPosition = new ScatterDataPoint()
            {
                YValue = 190,
                XValue = mindestBetriebsDruckPunkt1.XValue
            };
            PAMaxAnnotationPosition = new ScatterDataPoint()
            {
                YValue = 190,
                XValue = maximalFülldruckPunkt2.XValue
            };
            PAMinAnnotationPosition = new ScatterDataPoint()
            {
                YValue = 190,
                XValue = PAminPunkt2.XValue
            };

            PEAnnotationPosition = new ScatterDataPoint()
            {
                YValue = 190,
                XValue = endDruckPunkt2.XValue
            };
            PSvAnnotationPosition = new ScatterDataPoint()
            {
                YValue = 190,
                XValue = SvAnsprechPunkt2.XValue
            };

            // SetChartHeader from the base class is called last, after all chart data is in place.
            DatanormLink = produkt.DatanormLink;
            SetChartHeader(produkt);
        }

        #endregion Konstruktoren

        #region Private Methoden

        /// <summary>
        /// Gibt den <paramref name="valueInHPa"/> Wert zurück wie er im Diagramm angezeigt wird.
        /// </summary>
        /// <param name="valueInHPa">Wert in hPa</param>
        /// <returns>Wert so wie er im Diagramm angezeigt wird.</returns>
        private static double FromHPaToGlobal(double valueInHPa)
        {
            // Wraps a raw hPa number in a Druck so that derived values such as AbsoluteXMax and
            // XMinimum, which are not Druck instances, get the same conversion.
            return Druck.FromHPa(valueInHPa).GetGlobalValueInHPa();
        }

        #endregion Private Methoden

        #region Öffentliche Felder

        /// <summary>
        /// Points von Bereich1 Polygon
        /// </summary>
        public List<ScatterDataPoint> Bereich1 { get; set; }

        /// <summary>
        /// Points von Bereich2 Polygon
        /// </summary>
        public List<ScatterDataPoint> Bereich2 { get; set; }

        /// <summary>
        /// Points von Bereich3 Polygon
        /// </summary>
        public List<ScatterDataPoint> Bereich3 { get; set; }

        /// <summary>
        /// Points von Bereich4 Polygon
        /// </summary>
        public List<ScatterDataPoint> Bereich4 { get; set; }

        /// <summary>
        /// Points der PAMin Linie
        /// </summary>
        public List<ScatterDataPoint> PAMinLine { get; set; }

        /// <summary>
        /// Positions of the six pressure labels, each filled once in the constructor and paired
        /// with the tooltip property of the same prefix.
        /// </summary>
        public ScatterDataPoint PStAnnotationPosition { get; set; }
        public ScatterDataPoint P0AnnotationPosition { get; set; }
        public ScatterDataPoint PAMaxAnnotationPosition { get; set; }
        public ScatterDataPoint PAMinAnnotationPosition { get; set; }
        public ScatterDataPoint PEAnnotationPosition { get; set; }
        public ScatterDataPoint PSvAnnotationPosition { get; set; }

        #endregion Öffentliche Felder

        #region Öffentliche Properties

        /// <summary>
        /// <see cref="PStAnnotationPosition"/> Tooltip
        /// </summary>
        public string PStToolTip => Resources.Kennlinie_MAG_Statischer_Druck + System.Environment.NewLine + _statischerDruck.Value.GetGlobalDisplayStringInHPa();

        /// <summary>
        /// <see cref="P0AnnotationPosition"/> Tooltip
        /// </summary>
        public string P0ToolTip => Resources.Kennlinie_MAG_Mindestbetriebsdruck + System.Environment.NewLine + _mindestBetriebsDruck.Value.GetGlobalDisplayStringInHPa();

        /// <summary>
        /// <see cref="PAMaxAnnotationPosition"/> Tooltip
        /// </summary>
        public string PAMaxToolTip => Resources.Kennlinie_MAG_Maximaler_Fülldruck + System.Environment.NewLine + _maximalFülldruck.Value.GetGlobalDisplayStringInHPa();

        /// <summary>
        /// <see cref="PAMinAnnotationPosition"/> Tooltip
        /// </summary>
        public string PAMinToolTip => Resources.Kennlinie_MAG_Minimaler_Fülldruck + System.Environment.NewLine + _minimalFülldruck.Value.GetGlobalDisplayStringInHPa();

        /// <summary>
        /// <see cref="PEAnnotationPosition"/> Tooltip
        /// </summary>
        public string PEToolTip => Resources.Kennlinie_MAG_Enddruck + System.Environment.NewLine + _endDruck.Value.GetGlobalDisplayStringInHPa();

        /// <summary>
        /// <see cref="PSvAnnotationPosition"/> Tooltip
        /// </summary>
        public string PSvToolTip => Resources.Kennlinie_Sicherheitsventilansprechdruck + System.Environment.NewLine + _sicherheitsVentilAnsprechDruck.Value.GetGlobalDisplayStringInHPa();

        /// <summary>
        /// Position des Wasservorlage Annotation Textes
        /// </summary>
        public ScatterDataPoint WasservorlageTextAnnotationPosition
        {
            get
            {
                var pos = new ScatterDataPoint();
                // The label sits a quarter of the way from the minimal operating to the maximal
                // fill pressure, and each read returns a new point. Example: 1500 and 2300 hPa
                // give 1500 + 800 / 4 = 1700 hPa, which is then converted.
                pos.XValue = (_mindestBetriebsDruck + (_maximalFülldruck - _mindestBetriebsDruck) / 4).Value.GetGlobalValueInHPa();
                pos.YValue = 120; // 120 Y ist angeblich der Mittelpunkt der Anzeige des Diagramms
                return pos;
            }
        }

        /// <summary>
        /// <see cref="WasservorlageTextAnnotationPosition"/> Text
        /// </summary>
        public string WasservorlageText => Talrovel.Core.Produktdaten.Ui.Properties.Resources.Kennlinie_MAG_Absicherung + System.Environment.NewLine +
                                           Talrovel.Core.Produktdaten.Ui.Properties.Resources.Kennlinie_MAG_Wasservorlage + System.Environment.NewLine +
                                           (_maximalFülldruck - _mindestBetriebsDruck).Value.GetGlobalDisplayStringInHPa();

        /// <summary>
        /// Position des Ruhedruckbereich Annotation Textes
        /// </summary>
        public ScatterDataPoint RuhedruckbereichTextAnnotationPosition
        {
            get
            {
                var pos = new ScatterDataPoint();
                // Same quarter rule, between the maximal fill pressure and the end pressure.
                pos.XValue = (_maximalFülldruck + ((_endDruck - _maximalFülldruck) / 4)).Value.GetGlobalValueInHPa();
                pos.YValue = 120; // 120 Y ist angeblich der Mittelpunkt der Anzeige des Diagramms
                return pos;
            }
        }

        /// <summary>
        /// <see cref="RuhedruckbereichTextAnnotationPosition"/> Text
        /// </summary>
        public string RuhedruckbereichText => Talrovel.Core.Produktdaten.Ui.Properties.Resources.Kennlinie_MAG_Ruhedruckbereich + System.Environment.NewLine +
                                              (_endDruck - _maximalFülldruck).Value.GetGlobalDisplayStringInHPa();

        /// <summary>
        /// Position des Endruckbereich Annotation Textes
        /// </summary>
        public ScatterDataPoint EnddruckbereichTextAnnotationPosition
        {
            get
            {
                var pos = new ScatterDataPoint();
                // Same quarter rule, between the end pressure and the safety valve pressure, the
                // span that EnddruckbereichText also shows.
                pos.XValue = ((_endDruck) + (_sicherheitsVentilAnsprechDruck - _endDruck) / 4).Value.GetGlobalValueInHPa();
                pos.YValue = 120; // 120 Y ist angeblich der Mittelpunkt der Anzeige des Diagramms
                return pos;
            }
        }

        /// <summary>
        /// <see cref="EnddruckbereichTextAnnotationPosition"/> Text
        /// </summary>
        public string EnddruckbereichText => Talrovel.Core.Produktdaten.Ui.Properties.Resources.Kennlinie_MAG_Schließdruckdifferenz + System.Environment.NewLine +
                                             (_sicherheitsVentilAnsprechDruck - _endDruck).Value.GetGlobalDisplayStringInHPa();

        /// <summary>
        /// Upper bound of the Y axis. The constructor reads it only once for the line heights, so
        /// changing it later does not move the lines or areas.
        /// </summary>
        public double AbsoluteYMax
        {
            get { return _absoluteYMax; }
            set
            {
                _absoluteYMax = value;
                OnPropertyChanged("AbsoluteYMax");
            }
        }

        /// <summary>
        /// Upper bound of the X axis, set once in the constructor from the safety valve pressure;
        /// the setter raises PropertyChanged for bindings.
        /// </summary>
        public double AbsoluteXMax
        {
            get { return _absoluteXMax; }
            set
            {
                _absoluteXMax = value;
                OnPropertyChanged("AbsoluteXMax");
            }
        }

        /// <summary>
        /// Takes 90 % of the static pressure, rounds it to an int, adds 50 and uses integer
        /// division to drop to a multiple of 500. Example: 1500 hPa gives 1350, then 1400, then
        /// 1400 / 500 = 2, so 1000 hPa before conversion. A value within 50 below a multiple
        /// reaches it: 1460 gives 1510, so 1500.
        /// </summary>
        public new double XMinimum => FromHPaToGlobal((Convert.ToInt32(0.9 * _statischerDruck.Value.InHPa) + 50) / 500 * 500);

        /// <summary>
        /// Shows the base texts Kurztext1 and Kurztext2 as the two header lines.
        /// </summary>
        public string ChartHeaderZeile1 => Kurztext1;

        public string ChartHeaderZeile2 => Kurztext2;

        private double _diagramHeight;

        /// <summary>
        /// Nothing in this class sets it; the setter raises PropertyChanged so a bound view can
        /// react.
        /// </summary>
        public double DiagramHeight
        {
            get { return _diagramHeight; }
            set
            {
                _diagramHeight = value;
                OnPropertyChanged("DiagramHeight");
            }
        }

        #endregion Öffentliche Properties
    }
}
