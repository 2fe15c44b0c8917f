/*
 * Builds an OxyPlot chart of a pump's characteristic curve from a calculation result. The chart
 * also shows the design-case system curve, the device curve and both operating points. Create
 * converts the pump's support points to chart units through DataPointFrom, sizes both axes from
 * them, and then samples both system curves with CreateSplineKennlinie up to the x-axis maximum,
 * so those curves end at the chart's right edge. The device operating point is read off the device
 * curve at the design volume flow. Resources.Culture is a shared static that every call
 * overwrites, so it changes the language of all resource texts read afterwards, here and
 * elsewhere.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.KTS.Contracts.Result;
using Talrovel.Kts.OxyPlot.Properties;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Series;
using IronSoftware.Drawing;
using StemSeries = OxyPlot.Series.StemSeries;

namespace Talrovel.Kts.OxyPlot.Factories
{
    /// <summary>
    /// Holds no state; every member is static.
    /// </summary>
    public class PumpenKennliniePlotModelFactory
    {
        /// <summary>
        /// The pump curve must have at least one support point, because Max on an empty sequence
        /// throws. pumpImage may be null, in which case no image is added.
        /// </summary>
        public static PlotModel Create(BerechnungsErgebnis berechnungsErgebnis, AnyBitmap pumpImage, CultureInfo cultureInfo = null)
        {
            // This is set before any Resources text is read below, so axis, series and legend
            // titles use the requested language. A null culture falls back to the invariant
            // culture.
            Resources.Culture = (cultureInfo == null) ? CultureInfo.InvariantCulture : cultureInfo;
            var plotModel1 = new PlotModel {
                Title = berechnungsErgebnis.KtsBaugruppe.ThermoBox.PumpenBezeichnung,
                TitleFontSize = 12
            };
            plotModel1.Background = OxyColors.White;
            plotModel1.PlotAreaBackground = OxyColors.White;

            // Data for PumpenKennline 
            var pumpenKennlinieDataPoints = berechnungsErgebnis.KtsBaugruppe.ThermoBox.PumpenKennlinie.Stützpunkte
                .Select(p => DataPointFrom(Volumenstrom.FromM3ProSec(p.X), DruckVerlust.FromPa(p.Y))).ToArray();
            // After DataPointFrom the values are in axis units, so this maximum feeds the axis
            // range directly. The axis gets 10% headroom: a pump maximum of 2000 gives an x-axis
            // up to 2200.
            var pumpenKennlinieMaxVolumenstrom = pumpenKennlinieDataPoints.Max(p => p.X);

            
            // Set the x- and y- axis
            var xAxis = new LinearAxis {
                Position = AxisPosition.Bottom,
                Title = Resources.PumpenKennliniePlotModelFactory_Volumenstrom_in_l_h,
                Minimum = 0.0,
                Maximum = pumpenKennlinieMaxVolumenstrom * 1.1,
                AxisTitleDistance = 15,
                MajorGridlineStyle = LineStyle.Dash,
                MajorGridlineColor = OxyColor.Parse("#FF808080")
            };

            // Data for Rohrnetzkennlinien
            var rohrnetzKennlinieVollastMassenstrom = Volumenstrom.FromLtrProH(xAxis.Maximum);
            // The x-axis maximum is turned back into a volume flow, so the sampled curve spans
            // exactly to the chart's right edge. This curve is built from the design operating
            // point with the primary circuit's static pressure and minimum flow.
            var rohrnetzKennlineVollastDataPoints = CreateSplineKennlinie(new RohrNetzKennlinie(
                berechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt, berechnungsErgebnis.PrimärkreisRohrnetzKennlinie.StatischerDruck,
                berechnungsErgebnis.PrimärkreisRohrnetzKennlinie.MinVolumenstromtrom, rohrnetzKennlinieVollastMassenstrom)).ToArray();

            // The device curve is kept as an object rather than only sampled, because
            // GetDruckVerlust is called on it again for the device operating point below.
            var rohrnetzKennlinieTeilLastMassenstom = new RohrNetzKennlinie(berechnungsErgebnis
                .GeraeteKennlinie.BetriebsPunkt, berechnungsErgebnis.GeraeteKennlinie.StatischerDruck,
                berechnungsErgebnis.GeraeteKennlinie.MinVolumenstromtrom, rohrnetzKennlinieVollastMassenstrom);
            var rohrnetzKennlineTeillastDataPoints = CreateSplineKennlinie(rohrnetzKennlinieTeilLastMassenstom).ToArray();

            plotModel1.Axes.Add(xAxis);
            
            // The y-axis gets the same 10% headroom on pressure: a pump maximum of 500 gives a
            // y-axis up to 550.
            var pumpenKennlinieMaxDruckverlust = pumpenKennlinieDataPoints.Max(p => p.Y);
            var yAxis = new LinearAxis
            {
                Position = AxisPosition.Left,
                Title = Resources.PumpenKennliniePlotModelFactory_Druckverlust_Δp_in_hPa,
                Minimum = 0.0,
                Maximum = pumpenKennlinieMaxDruckverlust *1.1,
                AxisTitleDistance = 15,
                MajorGridlineStyle = LineStyle.Dash,
                MajorGridlineColor = OxyColor.Parse("#FF808080"),
                MinorGridlineStyle = LineStyle.DashDot
            };
            plotModel1.Axes.Add(yAxis);
            // The legend is placed outside the plot area at the bottom left, with entries side by
            // side.
            plotModel1.Legends.Add(new global::OxyPlot.Legends.Legend
            {
                LegendPosition = global::OxyPlot.Legends.LegendPosition.BottomLeft,
                LegendOrientation = global::OxyPlot.Legends.LegendOrientation.Horizontal,
                LegendPlacement = global::OxyPlot.Legends.LegendPlacement.Outside
            });

            // Erstelle regelbereich 
            var series1 = new AreaSeries {
                Color = OxyColors.LightGray,
                Title = Resources.PumpenKennliniePlotModelFactory_Regelbereich_Pumpe,
            };

            // The tracker shows the series title, then each axis title with its value rounded to a
            // whole number.
            var series2 = new LineSeries {
                Color = OxyColors.Black,
                Title = Resources.PumpenKennliniePlotModelFactory_Pumpenkennlinie,
                TrackerFormatString = "{0}\n{1}: {2:0}\n{3}: {4:0}"
            };
            
            // The area and the line share the same points. The area shades the region under the
            // pump curve as the control range, and the line draws the curve itself.
            for (var i = 0; i < pumpenKennlinieDataPoints.Length; i++)
            {
                series1.Points.Add(pumpenKennlinieDataPoints[i]);
                series2.Points.Add(pumpenKennlinieDataPoints[i]);
            }
            // Add Rohrnetzkennlinien 
            var series3 = new LineSeries {
                Color = OxyColors.Blue,
                Title = Resources.PumpenKennliniePlotModelFactory_Rohrnetzkennlinie,
                TrackerFormatString = "{0}\n{1}: {2:0}\n{3}: {4:0}"
            };
             
            
            for (var i = 0; i < rohrnetzKennlineVollastDataPoints.Length; i++)
            {
                series3.Points.Add(rohrnetzKennlineVollastDataPoints[i]);
            }
            
             var series4 = new LineSeries {
                 Color = OxyColor.Parse("#FF228B22"),
                 Title = Resources.PumpenKennliniePlotModelFactory_Gerätekennlinie,
                 TrackerFormatString = "{0}\n{1}: {2:0}\n{3}: {4:0}"
             };
            
            for (var i = 0; i < rohrnetzKennlineTeillastDataPoints.Length; i++)
            {
                series4.Points.Add(rohrnetzKennlineTeillastDataPoints[i]);
            }


            // Add operating points
            var auslegungspunktDataPoint = new StemSeries
            {
                Color = OxyColors.Blue,
                Title = Resources.PumpenKennliniePlotModelFactory_Betriebspunkt,
                MarkerStroke = OxyColors.Blue,
                MarkerType = MarkerType.Circle,
                MarkerSize = 4
            };
            // A StemSeries draws a vertical stem up to the marked point. Here it marks the design
            // operating point.
            auslegungspunktDataPoint.Points.Add(DataPointFrom(berechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt.Volumenstrom, berechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt.DruckVerlust));
            
            // This keeps the design volume flow and takes the pressure from the device curve at
            // that flow, so both operating points lie on the same vertical.
            var auslegungstteillastpunkt = new BetriebsPunkt(berechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt.Volumenstrom, rohrnetzKennlinieTeilLastMassenstom.GetDruckVerlust(berechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt.Volumenstrom));
            var auslegungspunktDataPointGeräteebene = new StemSeries
            {
                Color = OxyColor.Parse("#FF008000") ,
                Title = Resources.PumpenKennliniePlotModelFactory_Gerätebetriebspunkt,
                MarkerStroke = OxyColors.Green,
                MarkerType = MarkerType.Circle,
                MarkerSize = 4
            };
            auslegungspunktDataPointGeräteebene.Points.Add(DataPointFrom(auslegungstteillastpunkt.Volumenstrom, auslegungstteillastpunkt.DruckVerlust));
            // The order of adding is the drawing order. The shaded area goes first so that curves
            // and markers are drawn over it, and the legend lists the series in this order.
            plotModel1.Series.Add(series1);
            plotModel1.Series.Add(series2);
            plotModel1.Series.Add(series3);
            plotModel1.Series.Add(series4);
            plotModel1.Series.Add(auslegungspunktDataPoint);
            plotModel1.Series.Add(auslegungspunktDataPointGeräteebene);
            if (pumpImage!=null)
            {
                // The image is centred on a spot given as fractions of the plot area, 0.9 and 0.2.
                // Its width is fixed at 100 screen units whatever the zoom, and interpolation is
                // off, so the bitmap is scaled without smoothing.
                var img = new ImageAnnotation {
                    ImageSource = new OxyImage(pumpImage.GetBytes()),
                    Opacity = 0.8,
                    Interpolate= false,
                    X =  new PlotLength(0.9, PlotLengthUnit.RelativeToPlotArea),
                    Y = new PlotLength(0.2, PlotLengthUnit.RelativeToPlotArea),
                    Width = new PlotLength(100, PlotLengthUnit.ScreenUnits),
                    HorizontalAlignment = global::OxyPlot.HorizontalAlignment.Center,  // Optional: Set horizontal alignment
                    VerticalAlignment = global::OxyPlot.VerticalAlignment.Middle        // Optional: Set vertical alignment
                };
                plotModel1.Annotations.Add(img);    
            }
            

            return plotModel1;
        }

        /// <summary>
        /// Interpolates linearly between the last point with X below xValue and the first with X
        /// above it, so the points must be in ascending X. Example: neighbours (100, 20) and (200,
        /// 40) with xValue 150 give 20 + 50/100 × 20 = 30. If no point lies strictly below or
        /// strictly above xValue, Last or First throws InvalidOperationException.
        /// </summary>
        private static DataPoint CalcDataPointFromxValue(DataPoint[] kennlinienDataPoints, double xValue)
        {
            var current = kennlinienDataPoints.First(p => p.X > xValue);
            var prev = kennlinienDataPoints.Last(p => p.X < xValue);
            var yValue = prev.Y + (xValue - prev.X) / (current.X - prev.X) * (current.Y - prev.Y);
            return new DataPoint(xValue, yValue);
        }
        /// <summary>
        /// Samples the curve lazily in steps of one hundredth of its XMin to XMax span, starting at
        /// XMin and reading both bounds as m3/s. The strict comparison stops before XMax, giving
        /// about 100 points, and none if XMax is not above XMin. Callers materialise the result
        /// with ToArray, so the sampling runs once.
        /// </summary>
        private static IEnumerable<DataPoint> CreateSplineKennlinie(RohrNetzKennlinie rohrnetzKennlinie)
        {
            var x = Volumenstrom.FromM3ProSec(rohrnetzKennlinie.XMin);
            var maxX = Volumenstrom.FromM3ProSec(rohrnetzKennlinie.XMax);
            var deltaX = Volumenstrom.FromM3ProSec((rohrnetzKennlinie.XMax - rohrnetzKennlinie.XMin) / 100);
            while (x < maxX)
            {
                yield return DataPointFrom(x, rohrnetzKennlinie.GetDruckVerlust(x));
                x += deltaX;
            }
        }

        /// <summary>
        /// Every plotted point passes through here. It converts volume flow with InLtrProH and
        /// pressure with InHPa, the units named in the axis titles.
        /// </summary>
        private static DataPoint DataPointFrom(Volumenstrom volumenstrom, DruckVerlust druckVerlust)
        {
            return new DataPoint(volumenstrom.InLtrProH, druckVerlust.InHPa);
        }
        
    }
}
