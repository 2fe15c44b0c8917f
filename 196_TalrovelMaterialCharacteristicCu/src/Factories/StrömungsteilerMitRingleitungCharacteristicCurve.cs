/*
 * Builds an OxyPlot chart of pressure loss over volume flow for a flow splitter with a ring line:
 * a mesh curve, a ring curve, red lines at turbulence limits, a boxed turbulence hint, a legend
 * and operating point markers. All quantities pass through two globalizers, which convert to
 * display units (optionally in a given measurement system), before they reach a PlotModelFactory.
 * The factory's flow range has to be set before data points are sampled or axes are added. The
 * range comes from the caller's maximum, raised past the largest operating point, or else from the
 * mesh curve against the pressure limit.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using Talrovel.Material.CharacteristicCurves.Extensions;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.CharacteristicCurves.Properties;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Legends;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Talrovel.Material.CharacteristicCurves.Factories
{
    /// <summary>
    /// Stateless holder of static methods; each Create call builds and returns its own PlotModel.
    /// </summary>
    public class StrömungsteilerMitRingleitungCharacteristicCurve
    {
        public static PlotModel Create(IEnumerable<WertePaar<Volumenstrom, DruckVerlust>>? maschenKennlinie,
            IEnumerable<WertePaar<Volumenstrom, DruckVerlust>>? ringKennlinie,
            IEnumerable<OperatingPoint> operatingPoints,
            CharacteristicCurveOptions options,
            Volumenstrom? ringTurbulenzVolumenstrom,
            Volumenstrom? nachgeschalteterTurbulenzVolumenstrom,
            DruckVerlust? turbulenzDruckVerlust,
            Volumenstrom? maximalerVolumenstrom = null,
            DruckVerlust? maximalerDruckVerlust = null,
            CultureInfo? cultureInfo = null,
            MeasurementSystem? measurementSystem = null)
        {
            // The local functions below capture these globalizer objects rather than a snapshot of
            // them, so the measurement system assigned afterwards still applies to every
            // conversion made later.
            var gVolumenstrom = new VolumenstromLsGlobalizer();
            var gDruckVerlust = new DruckverlustHPaGlobalizer();

            double getVolumenstromInUnit(Volumenstrom volumenstrom) => gVolumenstrom.GetDoubleValue(volumenstrom);
            double getDruckverlustInUnit(DruckVerlust druckVerlust) => gDruckVerlust.GetDoubleValue(druckVerlust);

            // Without a measurement system the globalizers keep whatever they start with.
            if (measurementSystem.HasValue)
            {
                gVolumenstrom.MeasurementSystem = measurementSystem;
                gDruckVerlust.MeasurementSystem = measurementSystem;
            }

            cultureInfo ??= CultureInfo.CurrentCulture;

            // Sonst verwenden die Kennlinien den CurrentCulture anstatt der übergebenen
            Resources.Culture = cultureInfo;

            // Its DpMin serves as the lower pressure bound of the plot.
            var armaturFactory = new LinearAxisFactory();

            // The upper pressure bound is at least 80 hPa. A caller value of 120 hPa raises it to
            // 120, 50 hPa leaves 80, and null compares false and also leaves 80.
            var maximalerDruckVerlustFelderRing = DruckVerlust.FromHPa(80);
            if (maximalerDruckVerlust > maximalerDruckVerlustFelderRing) maximalerDruckVerlustFelderRing = maximalerDruckVerlust.Value;
            // The factory gets the pressure range now; the flow range is set further down, before
            // any sampling.
            var modelFactory = new PlotModelFactory(options, null, cultureInfo, armaturFactory.DpMin, maximalerDruckVerlustFelderRing, armaturFactory, gVolumenstrom.Unit,
                volumenstrom => gVolumenstrom.GetDoubleValue(volumenstrom),
                druckVerlust => gDruckVerlust.GetDoubleValue(druckVerlust));

            // Betriebspunkte analysieren um maximalen Volumenstrom für die X-Achse zu bestimmen.
            var operatingPointsArray = operatingPoints.ToArray();

            // An empty set of operating points skips this, and AddOperatingPoints later draws
            // nothing.
            if (operatingPointsArray.Any())
            {
                var maximalerBetriebspunkt = operatingPointsArray.Max(op => op.Point.Volumenstrom);
                var maximalesSinnvollesVolumenstrom = maximalerBetriebspunkt;

                // This only raises an existing caller maximum; with a null maximum the lifted
                // comparison is false, so operating points alone never set it. Example: largest
                // point 1.5 l/s, caller maximum 1.2 l/s gives 1.52 l/s, while a caller maximum of
                // 2.0 l/s stays.
                if (maximalesSinnvollesVolumenstrom > maximalerVolumenstrom)
                    maximalerVolumenstrom = maximalerBetriebspunkt + Volumenstrom.FromLtrProSek(0.02);
            }

            // Falls Betriebspunkte zu klein: Fallback zu Maschenkennlinie > Maximaler Druck
            if (maximalerVolumenstrom != null)
                modelFactory.SetvMinvMax(Volumenstrom.Zero, maximalerVolumenstrom.Value);
            else
            {
                // The fallback needs both curves; if either is missing, neither branch sets a flow
                // range here.
                if (maschenKennlinie != null && ringKennlinie != null)
                {
                    var maschenKennlinieDatenReihe = new DatenReihe<Volumenstrom, DruckVerlust>(maschenKennlinie);
                    // Past the last flow value of the mesh data the function returns 10 bar, far
                    // above the pressure bound, so flows beyond the data count as over the limit.
                    modelFactory.ErmittlevMinvMax(
                        maximalerDruckVerlustFelderRing,
                        volumenstrom => volumenstrom < maschenKennlinieDatenReihe.XMax ? maschenKennlinieDatenReihe.ErzeugendeFunktion(volumenstrom) : DruckVerlust.FromBar(10),
                        null,
                        out var vMin, out var vMax);
                    // Same widening as above, applied to the computed upper flow: a point beyond
                    // vMax pushes it 0.02 l/s past that point.
                    if (operatingPointsArray.Any())
                    {
                        var maximalerBetriebspunkt = operatingPointsArray.Max(op => op.Point.Volumenstrom);
                        if (maximalerBetriebspunkt > vMax)
                            vMax = maximalerBetriebspunkt + Volumenstrom.FromLtrProSek(0.02);
                    }
                    modelFactory.SetvMinvMax(vMin, vMax);
                }
            }

            // Both curves are drawn only together. The mesh curve is sampled across the flow range
            // set above, while the ring curve is drawn from its raw pairs.
            if (maschenKennlinie != null && ringKennlinie != null)
            {
                // Rebuilt here because the series above exists only inside the fallback branch.
                var maschenKennlinieDatenReihe = new DatenReihe<Volumenstrom, DruckVerlust>(maschenKennlinie);
                var data = modelFactory.CreateDataPointsLinear(
                    volumenstrom => volumenstrom < maschenKennlinieDatenReihe.XMax ? maschenKennlinieDatenReihe.ErzeugendeFunktion(volumenstrom) : DruckVerlust.FromBar(10));

                modelFactory.Model.AddKennlinie(data, options, OxyColors.Blue, Resources.Maschenkennlinie);

                // Converts one stored pair into display units for plotting.
                DataPoint DataPointMapping(WertePaar<Volumenstrom, DruckVerlust> rk) => new(getVolumenstromInUnit(rk.X), getDruckverlustInUnit(rk.Y));
                modelFactory.Model.AddKennlinie(ringKennlinie.Select(DataPointMapping).ToArray(), options, OxyColors.Green, Resources.Ringkennlinie);
            }

            // Axes are added after the flow range is fixed so they span it.
            modelFactory.AddXAxis();
            // The y title carries the pressure unit in parentheses.
            modelFactory.AddYAxis(Resources.ArmaturCharacteristicCurveFactory_AddYAxis_Druck + " (" + gDruckVerlust.Unit + ")");

            // Horizontal red line at the turbulence pressure loss.
            if (turbulenzDruckVerlust != null)
            {
                var hinweisTeileinschnürung = new LineAnnotation
                {
                    Y = getDruckverlustInUnit(turbulenzDruckVerlust.Value),
                    Color = OxyColors.Red,
                    StrokeThickness = 2d,
                    LineStyle = LineStyle.Solid,
                    Type = LineAnnotationType.Horizontal
                };

                modelFactory.Model.Annotations.Add(hinweisTeileinschnürung);
            }

            // Vertical red line at the ring turbulence volume flow.
            if (ringTurbulenzVolumenstrom != null)
            {
                var hinweisTeileinschnürung = new LineAnnotation
                {
                    X = getVolumenstromInUnit(ringTurbulenzVolumenstrom.Value),
                    Color = OxyColors.Red,
                    StrokeThickness = 2d,
                    LineStyle = LineStyle.Solid,
                    Type = LineAnnotationType.Vertical
                };

                modelFactory.Model.Annotations.Add(hinweisTeileinschnürung);
            }

            // Hinweistext
            if (nachgeschalteterTurbulenzVolumenstrom != null)
            {
                // Weißer Hintergrund
                var weiß = new RectangleAnnotation
                {
                    MinimumX = getVolumenstromInUnit(Volumenstrom.FromLtrProSek(modelFactory.VMax.InLtrProSek * 0.75)),
                    MinimumY = getDruckverlustInUnit(DruckVerlust.FromHPa(modelFactory.MaximalerDruck.InHPa * 0)),
                    MaximumX = getVolumenstromInUnit(Volumenstrom.FromLtrProSek(modelFactory.VMax.InLtrProSek * 1)),
                    MaximumY = getDruckverlustInUnit(DruckVerlust.FromHPa(modelFactory.MaximalerDruck.InHPa * 0.3)),
                    Stroke = OxyColors.Black,
                    Fill = OxyColors.White
                };

                // The box spans the right quarter of the flow range and the bottom 30 % of the
                // pressure bound, starting at zero rather than DpMin. With VMax 2 l/s and 80 hPa
                // it covers 1.5–2 l/s and 0–24 hPa. It is added ahead of the three texts.
                modelFactory.Model.Annotations.Add(weiß);

                // All three texts sit at 87.5 % of VMax, the box's horizontal middle. At heights
                // of 22 %, 11 % and 4 % of the pressure bound (17.6, 8.8 and 3.2 hPa at 80 hPa)
                // they stack text, number and text inside the box.
                var hinweisText = new OxyPlot.Annotations.TextAnnotation
                {
                    Text = Resources.Hinweis_Turbulenz_Teil_1,
                    TextPosition = new DataPoint(getVolumenstromInUnit(Volumenstrom.FromLtrProSek(modelFactory.VMax.InLtrProSek * 0.875)), getDruckverlustInUnit(DruckVerlust.FromHPa(modelFactory.MaximalerDruck.InHPa * 0.22))),
                    Stroke = OxyColors.Transparent
                };
                modelFactory.Model.Annotations.Add(hinweisText);

                // The flow value is formatted by the globalizer in its own unit and drawn larger
                // and bold to stand out between the two text parts.
                var hinweisTextZahl = new OxyPlot.Annotations.TextAnnotation
                {
                    Text = gVolumenstrom.GetDisplayString(nachgeschalteterTurbulenzVolumenstrom.Value),
                    FontSize = modelFactory.Model.DefaultFontSize * 1.25,
                    FontWeight = OxyPlot.FontWeights.Bold,
                    TextPosition = new DataPoint(getVolumenstromInUnit(Volumenstrom.FromLtrProSek(modelFactory.VMax.InLtrProSek * 0.875)), getDruckverlustInUnit(DruckVerlust.FromHPa(modelFactory.MaximalerDruck.InHPa * 0.11))),
                    Stroke = OxyColors.Transparent
                };
                modelFactory.Model.Annotations.Add(hinweisTextZahl);

                var hinweisText2 = new OxyPlot.Annotations.TextAnnotation
                {
                    Text = Resources.Hinweis_Turbulenz_Teil_2,
                    TextPosition = new DataPoint(getVolumenstromInUnit(Volumenstrom.FromLtrProSek(modelFactory.VMax.InLtrProSek * 0.875)), getDruckverlustInUnit(DruckVerlust.FromHPa(modelFactory.MaximalerDruck.InHPa * 0.04))),
                    Stroke = OxyColors.Transparent
                };
                modelFactory.Model.Annotations.Add(hinweisText2);
            }

            modelFactory.Model.IsLegendVisible = true;

            // The legend is placed outside the plot area, below it on the left, with entries side
            // by side.
            var legend = new Legend
            {
                LegendPlacement = LegendPlacement.Outside,
                LegendPosition = LegendPosition.BottomLeft,
                LegendOrientation = LegendOrientation.Horizontal,
                LegendBorderThickness = 1
            };

            modelFactory.Model.Legends.Add(legend);

            // Added last, so the point annotations come after the lines and the hint box in the
            // annotation list.
            AddOperatingPoints(modelFactory.Model, operatingPointsArray, options, volumenstrom => gVolumenstrom.GetDoubleValue(volumenstrom), druckverlust => gDruckVerlust.GetDoubleValue(druckverlust));

            return modelFactory.Model;
        }

        /// <summary>
        /// Fügt dem Plotmodel eine Liste von Betriebspunkten hinzu
        /// </summary>
        /// <param name="model">Kennlinientmodell</param>
        /// <param name="operatingPoints">Liste von Betriebspunkten</param>
        /// <param name="options">Zeichenoptionen</param>
        /// <param name="getVolumenstromInUnit">Konvertierung eines Volumenstroms in die zu verwendende Einheit</param>
        /// <param name="getDruckverlustInUnit">Konvertierung eines Druckverlust in die zu verwendende Einheit</param>
        public static void AddOperatingPoints(PlotModel model, IEnumerable<OperatingPoint> operatingPoints,
            CharacteristicCurveOptions options, Func<Volumenstrom, double> getVolumenstromInUnit, Func<DruckVerlust, double> getDruckverlustInUnit)
        {
            // The sequence is enumerated once, and each point becomes one circle annotation. Its
            // hint text is anchored at the same coordinate and aligned top-left, so the label
            // extends to the right of the point and downward. Circle size and fill come from the
            // splitter operating point options.
            foreach (var point in operatingPoints)
            {
                var pointAnnotation = new PointAnnotation
                {
                    X = getVolumenstromInUnit(point.Point.Volumenstrom),
                    Y = getDruckverlustInUnit(point.Point.DruckVerlust),
                    Shape = MarkerType.Circle,
                    Size = options.SplitterOperationPointOptions.CircleSize,
                    Fill = options.SplitterOperationPointOptions.Color,
                    Text = point.Hint,
                    TextPosition = new DataPoint(getVolumenstromInUnit(point.Point.Volumenstrom), getDruckverlustInUnit(point.Point.DruckVerlust)),
                    TextVerticalAlignment = OxyPlot.VerticalAlignment.Top,
                    TextHorizontalAlignment = OxyPlot.HorizontalAlignment.Left
                };

                model.Annotations.Add(pointAnnotation);
            }
        }
    }
}
