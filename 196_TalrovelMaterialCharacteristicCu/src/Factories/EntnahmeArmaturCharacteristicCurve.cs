/*
 * Draws the characteristic curve of a water outlet fitting as an OxyPlot model, with flow rate on
 * the x-axis and flow pressure on the y-axis. Create stores the operating points, the selected
 * index and the medium colour in static fields before it calls its helpers, which read them from
 * there, so each call overwrites what the previous call left. Create then fills the area between
 * rest and flow pressure and samples the curve every 1 hPa. After that it adds the axes, marks the
 * operating points with a legend and draws the minimum flow pressure line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Material.CharacteristicCurves.Extensions;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Legends;
using OxyPlot.Series;

namespace Talrovel.Material.CharacteristicCurves.Factories
{
    class EntnahmeArmaturCharacteristicCurve
    {
      /// <summary>
      /// Set at the start of each Create call and read by AddFließDruckRuheDruckArea and
      /// AddOperationPoints, so those helpers only give correct results when Create has set these
      /// fields first.
      /// </summary>
      private static IEnumerable<BetriebsPunkt> _operationPoints;
      private static int _selectedOperationPoint;
      private static Color? _mediumColor;

      /// <summary>
      /// 5100 hPa is both the upper end of the sampled flow pressure and the top of the pressure
      /// axis passed to PlotModelFactory.
      /// </summary>
      private static readonly DruckVerlust MaximalerDruckverlust = DruckVerlust.FromHPa(5100);
      /// <summary>
      /// selectedOperationPoint is a zero-based index into operationPoints, and it picks the one
      /// point drawn with the highlighted style.
      /// </summary>
      public static PlotModel Create(IEntnahmeArmatur entnahmeArmatur, 
        CharacteristicCurveOptions options,
        VentilBetriebsPunkt ventilBetriebsPunkt,
        IEnumerable<BetriebsPunkt> operationPoints,
        int selectedOperationPoint,
        Color? mediumColor,
        CultureInfo cultureInfo = null,
        MeasurementSystem? measurementSystem = null)
      {
        _operationPoints = operationPoints;
        _selectedOperationPoint = selectedOperationPoint;
        _mediumColor = mediumColor;

        // Turns a flow pressure into the outlet flow rate using the fitting's upper flow rate. If
        // a flow limiter is present, the result is capped at that limit, so the curve turns flat
        // once the limit is reached.
        Volumenstrom BerechneVe(Volumenstrom obererDurchfluss, double pFlInHPa, Volumenstrom? durchflussMengenBegrenzung)
        {
          var ve = EntnahmeArmaturKennline.BerechneEntnahmeVolumenstromAnhandOberenDurchfluss(obererDurchfluss, Druck.FromHPa(pFlInHPa));

          if (durchflussMengenBegrenzung.HasValue)
          {
            if (ve.InLtrProSek > durchflussMengenBegrenzung.Value.InLtrProSek)
              ve = durchflussMengenBegrenzung.Value;
          }

          return ve;
        }
        // All three converters default to l/min and hPa. They are switched to the requested
        // measurement system only when one is given.
        var gVolumenstrom = new VolumenstromLminGlobalizer();
        var gDruckVerlust = new DruckverlustHPaGlobalizer();
        var gDruck = new DruckHPaGlobalizer();
        if (measurementSystem.HasValue)
        {
          gVolumenstrom.MeasurementSystem = measurementSystem;
          gDruckVerlust.MeasurementSystem = measurementSystem;
          gDruck.MeasurementSystem = measurementSystem;
        }

        var xAxis = new LinearAxisFactory();
        // The factory is given the fixed 5100 hPa ceiling as its upper pressure bound. The lower
        // bound comes from the axis factory.
        var curveFactory = new PlotModelFactory(options,
          ventilBetriebsPunkt: ventilBetriebsPunkt,
          cultureInfo: cultureInfo,
          xAxis.DpMin,
          maximalerDifferenzDruck: MaximalerDruckverlust,
          axisFactory: xAxis,
          volumenstromUnit: gVolumenstrom.Unit,
          volumenstromValueGetter: volumenstrom => gVolumenstrom.GetDoubleValue(volumenstrom),
          druckverlustValueGetter: druckVerlust => gDruckVerlust.GetDoubleValue(druckVerlust));


        // area füllen
        AddFließDruckRuheDruckArea(curveFactory);

        // Punkte erzeugen
        var maximalerDurchflussInM3ProH = Volumenstrom.Zero;
        var dataPoints = new List<DataPoint>();
        // Without an upper flow rate, no points are sampled. The curve is then empty, and the
        // maximum flow rate stays zero for both the axis range and the label position.
        if (entnahmeArmatur.ObererDurchfluss.HasValue)
        {
          // Steps from 0 to 5099 hPa in 1 hPa increments, giving 5100 points. Each point pairs the
          // computed flow rate (x) with that pressure (y), both converted to display units.
          for (var pFliesswert = 0d; pFliesswert < MaximalerDruckverlust.InHPa; pFliesswert += 1)
          {
            var ve = BerechneVe(entnahmeArmatur.ObererDurchfluss.Value, pFliesswert, entnahmeArmatur.DurchflussMengenBegrenzung);
            dataPoints.Add(new DataPoint(gVolumenstrom.GetDoubleValue(ve), gDruckVerlust.GetDoubleValue(DruckVerlust.FromHPa(pFliesswert))));
            if (ve > maximalerDurchflussInM3ProH)
              maximalerDurchflussInM3ProH = ve;
          }
        }


        var points = dataPoints.ToArray();

        // Leaves 25 % headroom past the largest sampled flow rate. For example, a peak of 20 l/min
        // gives an x-axis up to 25 l/min.
        curveFactory.SetvMinvMax(Volumenstrom.Zero, maximalerDurchflussInM3ProH * 1.25);
        curveFactory.Model.AddKennlinie(points, options, options.KennlinieColor);
        curveFactory.AddXAxis();
        curveFactory.AddYAxis($"{Properties.Resources.ArmaturCharacteristicCurveFactory_AddYAxis_Druck} ({gDruckVerlust.Unit})");
        // Runs after the axes exist, because the operating point markers and labels are placed in
        // data coordinates.
        AddOperationPoints(curveFactory, gDruckVerlust, gVolumenstrom);
        // The minimum flow pressure label is placed relative to 1.1 times the peak flow rate,
        // which lies inside the 1.25 axis range.
        AddMindestfließdruckLinie(curveFactory.Model, 
          options: options,
          mindestFliessdruck: entnahmeArmatur.MindestFliessdruck,
          vMax: maximalerDurchflussInM3ProH * 1.1, 
          getVolumenstromInUnit: volumenstrom => gVolumenstrom.GetDoubleValue(volumenstrom),
          getDruckInUnit: druck => gDruck.GetDoubleValue(druck));

        return curveFactory.Model;
      }

      /// <summary>
      /// The area is drawn only when exactly three operating points are present. Index 0 is taken
      /// as the rest pressure and index 1 as the flow pressure.
      /// </summary>
      private static void AddFließDruckRuheDruckArea(PlotModelFactory curveFactory)
      {
        if (_operationPoints is null || _operationPoints.Count() != 3)
          return;

        var operationPoints = _operationPoints.ToArray();
        var ruhedruck = operationPoints[0].DruckVerlust;
        var fließdruck = operationPoints[1].DruckVerlust;

        if (_mediumColor.HasValue)
        {
          var mediumColor = _mediumColor.Value;
          // Color.ToArgb packs the colour as ARGB, which is the layout OxyColor.FromUInt32 reads,
          // so the medium colour carries over unchanged.
          curveFactory.AddDruckArea(fließdruck, ruhedruck, OxyColor.FromUInt32((uint)mediumColor.ToArgb()));
        }
        else
        {
          curveFactory.AddDruckArea(fließdruck, ruhedruck);
        }

      }

      /// <summary>
      /// Adds a marker and a text label at each operating point, and builds three legend entries
      /// from the first three points.
      /// </summary>
      private static void AddOperationPoints(PlotModelFactory curveFactory, DruckverlustHPaGlobalizer gDruckVerlust,  VolumenstromLminGlobalizer gVolumenstrom)
      {
        if (_operationPoints is null)
          return;

        var plotModel = curveFactory.Model;
        var legendBase = new Legend()
        {
          LegendPlacement = LegendPlacement.Inside,
          LegendPosition = LegendPosition.RightBottom,
          LegendBackground = OxyColors.White,
          LegendBorder = OxyColors.Black,
          LegendBorderThickness = 1d,
          LegendFont = "Segoe UI",
          LegendFontSize = 12d,
          LegendFontWeight = 400d
        };
        plotModel.Legends.Add(legendBase);
        
       // These series are used only as legend entries. The line is transparent and has zero
       // stroke, and no data points are added to them here, so each one contributes only a title
       // and a circle marker colour.
       var operationPointRuhedruck = new LineSeries()
        {
            Title = "", Color = OxyColors.Transparent, MarkerType = MarkerType.Circle, StrokeThickness = 0d, MarkerSize = 5
        };
        var operationPointfliessdruck = new LineSeries()
        {
        Title = "", Color = OxyColors.Transparent,MarkerType = MarkerType.Circle, StrokeThickness = 0d, MarkerSize = 5
        };
        var operationPointProblem = new LineSeries()
        {
          Title = "", Color = OxyColors.Transparent,MarkerType = MarkerType.Circle, StrokeThickness = 0d, MarkerSize = 5
        };

        // The marker colours and styles come from a newly created default options object.
        var options = new CharacteristicCurveOptions();
        var i = 0;
        foreach (var operationPoint in _operationPoints)
        {
          var markedOperationPoint = new OperatingPoint(operationPoint, "");

          OxyColor color;
          // Only the point whose position equals _selectedOperationPoint gets the actual operating
          // point style. Every other point gets the other style.
          if (i == _selectedOperationPoint)
          {
            color = options.ActualOperationPointOptions.Color;
            curveFactory.AddOperatingPoint(markedOperationPoint, options.ActualOperationPointOptions, options.Background, VerticalAlignment.Bottom);
          }
          else
          {
            color = options.OtherOperationPointOptions.Color;
            curveFactory.AddOperatingPoint(markedOperationPoint, options.OtherOperationPointOptions, options.Background, VerticalAlignment.Bottom);
          }

          // The label is offset by 16/10 screen units from the marker so that it does not cover
          // the marker.
          var operationPointAnnotation = new TextAnnotation()
          {
            Text = "", Offset = new ScreenVector(16, 10),
            TextPosition = curveFactory.GetOperatingDataPoint(markedOperationPoint),
            FontSize = 12, TextColor = OxyColors.Black, StrokeThickness = 0,
          };

          // Index 0 fills operationPointProblem with the p_Ruhe title, index 1 fills
          // operationPointRuhedruck with p_FL, and index 2 fills operationPointfliessdruck with
          // p_Vr. Points past index 2 get an empty label and no legend entry.
          switch (i)
          {
            case 0:
              operationPointAnnotation.Text = "p_{Ruhe}";
              operationPointProblem.Title = $"p_{{Ruhe}} {gDruckVerlust.GetDisplayString(markedOperationPoint.Point.DruckVerlust)}  {gVolumenstrom.GetDisplayString(markedOperationPoint.Point.Volumenstrom)}"; 
              operationPointProblem.Color = color;
              break;
            case 1:
              operationPointAnnotation.Text = "p_{FL}";
              operationPointRuhedruck.Title = $"p_{{FL}}    {gDruckVerlust.GetDisplayString(markedOperationPoint.Point.DruckVerlust)}  {gVolumenstrom.GetDisplayString(markedOperationPoint.Point.Volumenstrom)}";
              operationPointRuhedruck.Color = color;
              break;
            case 2:
              operationPointAnnotation.Text = "p_{Vr}";
              operationPointfliessdruck.Title = $"p_{{Vr}}    {gDruckVerlust.GetDisplayString(markedOperationPoint.Point.DruckVerlust)}  {gVolumenstrom.GetDisplayString(markedOperationPoint.Point.Volumenstrom)}";
              operationPointfliessdruck.Color = color;
              break;
          }

          curveFactory.Model.Annotations.Add(operationPointAnnotation);

          i++;
        }
        // The legend lists the series in the order they are added here: p_Ruhe, then p_Vr, then
        // p_FL.
        plotModel.Series.Add(operationPointProblem);
        plotModel.Series.Add(operationPointfliessdruck);
        plotModel.Series.Add(operationPointRuhedruck);

      }



      /// <summary>
      /// Draws a horizontal line across the plot at the minimum flow pressure, with a text label
      /// placed near the left edge.
      /// </summary>
      public static void AddMindestfließdruckLinie(PlotModel model, CharacteristicCurveOptions options, 
        Druck mindestFliessdruck, 
        Volumenstrom vMax, 
        Func<Volumenstrom, double> getVolumenstromInUnit,
        Func<Druck, double> getDruckInUnit)
      {
        var lineAnnotation = new LineAnnotation
        {
          Color = options.MindestfließdruckLineColor,
          StrokeThickness = options.MindestfließdruckLineStrokeThickness,
          LineStyle = options.MindestfließdruckLineStyle,
          Y = getDruckInUnit(mindestFliessdruck),
          Type = LineAnnotationType.Horizontal
        };
        model.Annotations.Add(lineAnnotation);
        var textAnnotation = new TextAnnotation
        {
          Text = Properties.Resources.Mindestfließdruck,
          TextPosition = new DataPoint(getVolumenstromInUnit(Volumenstrom.FromLtrProMin(vMax.InLtrProMin / 50)), getDruckInUnit(mindestFliessdruck)),
          TextColor = options.TextAnnotationColor,
          TextHorizontalAlignment = HorizontalAlignment.Left,
          TextVerticalAlignment = VerticalAlignment.Bottom,
          FontSize = options.TextAnnotationFontSize,
          Stroke = options.TextAnnotationStrokeColor,
          Background = options.TextAnnotationBackgroundColor,
          StrokeThickness = options.TextAnnotationStrokeThickness
        };
        model.Annotations.Add(textAnnotation);
      }
    }
}
