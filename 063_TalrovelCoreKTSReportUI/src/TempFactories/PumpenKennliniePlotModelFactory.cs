/*
 * Builds an OxyPlot chart of pressure loss against flow from a calculation result, with l/h on x
 * and hPa on y. The pump curve's support points fix both axis ranges at 110% of their maxima. The
 * pipe-network and device curves are sampled from their minimum flow up to the x-axis maximum, so
 * they end at the chart edge. Two dashed curves pass through the pump curve at one and two thirds
 * of its maximum flow, and stem markers show the design operating point and the device-curve point
 * at the same flow. A pump image is overlaid near the right of the plot area.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.KTS.Contracts.Result;
using IronSoftware.Drawing;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Legends;
using OxyPlot.Series;

namespace Talrovel.Core.KTS.Report.UI.TempFactories;

public class PumpenKennliniePlotModelFactory
{
    public static PlotModel Create(BerechnungsErgebnis berechnungsErgebnis,
        AnyBitmap pumpImage)
    {
        var plotModel = new PlotModel
        {
            Title = berechnungsErgebnis.KtsBaugruppe.ThermoBox.PumpenBezeichnung, TitleFontSize = 12,
            Background = OxyColors.White, PlotAreaBackground = OxyColors.White
        };

        // Support points are stored in m³/s and Pa and converted by DataPointFrom: 0.001 m³/s
        // becomes 3600 l/h and 50000 Pa becomes 500 hPa.
        var pumpenKennlinieDataPoints = berechnungsErgebnis
            .KtsBaugruppe
            .ThermoBox
            .PumpenKennlinie
            .Stützpunkte.Select(p => DataPointFrom(Volumenstrom.FromM3ProSec(p.X),
                DruckVerlust.FromPa(p.Y))).ToArray();

        // Max throws InvalidOperationException if the pump curve has no support points. A maximum
        // flow of 3600 l/h gives an axis maximum of 3960.
        var maxXKennlinie = pumpenKennlinieDataPoints.Max(p => p.X);
        var xAxis = new LinearAxis
        {
            Position = AxisPosition.Bottom, Title = "Volumenstrom in l/h",
            Minimum = 0, Maximum = maxXKennlinie * 1.1, AxisTitleDistance = 15,
            MajorGridlineStyle = LineStyle.Dash, MajorGridlineColor = OxyColor.Parse("#FF808080"),
        };

        // The axis maximum is in l/h, so it is converted back with FromLtrProH before serving as
        // the upper end of every sampled curve.
        var chartMaxVol = Volumenstrom.FromLtrProH(xAxis.Maximum);


        var rohrNetzKennlinieDataPoints = CreateSplineKennlinie(
                new RohrNetzKennlinie(berechnungsErgebnis.PrimärkreisRohrnetzKennlinie.BetriebsPunkt,
                    berechnungsErgebnis.PrimärkreisRohrnetzKennlinie.StatischerDruck,
                    berechnungsErgebnis.PrimärkreisRohrnetzKennlinie.MinVolumenstromtrom,
                    chartMaxVol))
            .ToArray();


        // Kept in a variable because it is reused below to read the device pressure loss at the
        // design flow.
        var geraeteKennlinieRohrNetz = new RohrNetzKennlinie(berechnungsErgebnis.GeraeteKennlinie.BetriebsPunkt,
            berechnungsErgebnis.GeraeteKennlinie.StatischerDruck, berechnungsErgebnis.GeraeteKennlinie.MinVolumenstromtrom,
            chartMaxVol);

        var geraeteKennlinieDataPoints = CreateSplineKennlinie(geraeteKennlinieRohrNetz).ToArray();


        plotModel.Axes.Add(xAxis);
        // The y range comes from the pump curve alone, so higher parts of the other curves are
        // clipped at the axis.
        var maxYKennlinie = pumpenKennlinieDataPoints.Max(p => p.Y);
        var yAxis = new LinearAxis
        {
            Position = AxisPosition.Left, Title = "Druckverlust Δp in hPa",
            Minimum = 0, Maximum = maxYKennlinie * 1.1, AxisTitleDistance = 15,
            MajorGridlineStyle = LineStyle.Dash, MajorGridlineColor = OxyColor.Parse("#FF808080"),
            MinorGridlineStyle = LineStyle.DashDot
        };
        plotModel.Axes.Add(yAxis);

        plotModel.Legends.Add(new Legend
            { LegendPosition = LegendPosition.BottomLeft, LegendOrientation = LegendOrientation.Horizontal, LegendPlacement = LegendPlacement.Outside});

        // Receives the same points as the pump line and shades the area beneath it.
        var pumpenLine = new AreaSeries { Color = OxyColors.LightGray, Title = "Regelbereich Pumpe" };
        // The tracker shows the series title, then each axis title with its value rounded to a
        // whole number.
        var pumpenKennlinienSerie = new LineSeries
        {
            Color = OxyColors.Black, Title = "Pumpenkennlinie",
            TrackerFormatString = "{0}\n{1}: {2:0}\n{3}: {4:0}"
        };

        foreach (var t in pumpenKennlinieDataPoints)
        {
            pumpenLine.Points.Add(t);
            pumpenKennlinienSerie.Points.Add(t);
        }

        var rohrNetzrSerie = new LineSeries
        {
            Color = OxyColors.Red, Title = "Rohrnetzkennlinie",
            TrackerFormatString = "{0}\n{1}: {2:0}\n{3}: {4:0}"
        };

        for (var index = 0; index < rohrNetzKennlinieDataPoints.Length; index++)
        {
            var t = rohrNetzKennlinieDataPoints[index];
            rohrNetzrSerie.Points.Add(t);
        }


        var geraeteKennlinienSerie = new LineSeries
        {
            Color = OxyColor.Parse("#FF228B22"),
            Title = "Gerätekennlinie",
            TrackerFormatString = "{0}\n{1}: {2:0}\n{3}: {4:0}"
        };

        for (var index = 0; index < geraeteKennlinieDataPoints.Length; index++)
        {
            var t = geraeteKennlinieDataPoints[index];
            geraeteKennlinienSerie.Points.Add(t);
        }

        // maxXKennlinie is already in l/h, so a maximum of 3600 puts the two thirds curves through
        // the pump curve at 1200 and 2400 l/h.
        var drittel = CreateDrittelLineSeries(berechnungsErgebnis.GeraeteKennlinie.StatischerDruck,
            pumpenKennlinieDataPoints, 1.0 / 3.0 * maxXKennlinie, chartMaxVol,
            "1/3 Kennlinie");
        var zweidrittel = CreateDrittelLineSeries(berechnungsErgebnis.GeraeteKennlinie.StatischerDruck,
            pumpenKennlinieDataPoints, 2.0 / 3.0 * maxXKennlinie, chartMaxVol,
            "2/3 Kennlinie");

        var betriebsPunktStemSeries = new StemSeries
        {
            Color = OxyColors.Red, Title = "Betriebspunkt", MarkerStroke = OxyColors.Red,
            MarkerType = MarkerType.Circle, MarkerSize = 4
        };

        betriebsPunktStemSeries.Points.Add(DataPointFrom(berechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt.Volumenstrom,
            berechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt.DruckVerlust));

        // Pairs the design flow with the device curve's pressure loss at that flow, giving the
        // green stem marker.
        var geraeteBetriebsPunkt = new BetriebsPunkt(berechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt.Volumenstrom,
            geraeteKennlinieRohrNetz.GetDruckVerlust(berechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt.Volumenstrom));


        var geraeteBetriebspunktStemSeries = new StemSeries
        {
            Color = OxyColor.Parse("#FF008000"), Title = "Gerätebetriebspunkt", MarkerStroke = OxyColors.Green,
            MarkerType = MarkerType.Circle, MarkerSize = 4
        };

        geraeteBetriebspunktStemSeries.Points.Add(DataPointFrom(geraeteBetriebsPunkt.Volumenstrom,
            geraeteBetriebsPunkt.DruckVerlust));

        // Series are drawn in the order they are added, so the shaded area goes first and the
        // lines are drawn over it.
        plotModel.Series.Add(pumpenLine);
        plotModel.Series.Add(pumpenKennlinienSerie);
        plotModel.Series.Add(rohrNetzrSerie);
        plotModel.Series.Add(geraeteKennlinienSerie);
        plotModel.Series.Add(betriebsPunktStemSeries);
        plotModel.Series.Add(geraeteBetriebspunktStemSeries);
        plotModel.Series.Add(drittel);
        plotModel.Series.Add(zweidrittel);

        // Anchored at 90% across and 20% of the plot area, 100 screen units wide and centred on
        // that point; its height follows the image's own proportions.
        var annotation = new ImageAnnotation
        {
            ImageSource = new OxyImage(pumpImage.GetBytes()),
            Opacity = 0.8,
            Interpolate = false,
            X = new PlotLength(0.9, PlotLengthUnit.RelativeToPlotArea),
            Y = new PlotLength(0.2, PlotLengthUnit.RelativeToPlotArea),
            Width = new PlotLength(100, PlotLengthUnit.ScreenUnits),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Middle
        };
        plotModel.Annotations.Add(annotation);

        return plotModel;
    }

    private static LineSeries CreateDrittelLineSeries(Druck statischerDruck, DataPoint[] pumpenKennlinienDataPoints,
        double x, Volumenstrom maxVolumenstrom, string titel)
    {
        // The interpolated point is in l/h and hPa, so it is converted back and used as the
        // operating point of a curve starting at zero flow.
        var datapoint = CalcDataPointFromxValue(pumpenKennlinienDataPoints, x);
        var drittelKennlinienDataPoints = CreateSplineKennlinie(new RohrNetzKennlinie(
                new BetriebsPunkt(Volumenstrom.FromLtrProH(datapoint.X), DruckVerlust.FromHPa(datapoint.Y)),
                statischerDruck, Volumenstrom.Zero, maxVolumenstrom))
            .ToArray();

        var kennlinieSerieForDrittel = new LineSeries
        {
            Color = OxyColors.Green, Title = titel, LineStyle = LineStyle.Dash, StrokeThickness = 1,
            TrackerFormatString = "{0}\n{1}: {2:0}\n{3}: {4:0}"
        };

        for (var index = 0; index < drittelKennlinienDataPoints.Length; index++)
        {
            var t = drittelKennlinienDataPoints[index];
            kennlinieSerieForDrittel.Points.Add(t);
        }

        return kennlinieSerieForDrittel;
    }

    private static DataPoint CalcDataPointFromxValue(DataPoint[] kennlinienDataPoints, double xValue)
    {
        // Assumes points sorted by ascending X. The strict comparisons make First or Last throw
        // InvalidOperationException when xValue is at or beyond the first or last point. For
        // points (1000, 400) and (2000, 300) with xValue 1200, y = 400 + 200/1000 × (−100) = 380.
        var p1 = kennlinienDataPoints.First(p => p.X > xValue);
        var p0 = kennlinienDataPoints.Last(p => p.X < xValue);
        var y = p0.Y + (xValue - p0.X) / (p1.X - p0.X) * (p1.Y - p0.Y);

        return new DataPoint(xValue, y);
    }

    /// <summary>
    /// Every plotted coordinate passes through here, so all series share l/h and hPa.
    /// </summary>
    private static DataPoint DataPointFrom(Volumenstrom volumenstrom, DruckVerlust druckVerlust)
    {
        return new DataPoint(volumenstrom.InLtrProH, druckVerlust.InHPa);
    }

    /// <summary>
    /// XMin and XMax are in m³/s. The lazy loop steps one hundredth of the range and stops before
    /// XMax, so the last sample lies about one step short. An empty or reversed range yields
    /// nothing.
    /// </summary>
    private static IEnumerable<DataPoint> CreateSplineKennlinie(RohrNetzKennlinie rohrnetzKennlinie)
    {
        var x = Volumenstrom.FromM3ProSec(rohrnetzKennlinie.XMin);
        var maxX = Volumenstrom.FromM3ProSec(rohrnetzKennlinie.XMax);

        var deltaX = Volumenstrom.FromM3ProSec((rohrnetzKennlinie.XMax - rohrnetzKennlinie.XMin) / 100d);
        while (x < maxX)
        {
            yield return DataPointFrom(x, rohrnetzKennlinie.GetDruckVerlust(x));
            x += deltaX;
        }
    }
}
