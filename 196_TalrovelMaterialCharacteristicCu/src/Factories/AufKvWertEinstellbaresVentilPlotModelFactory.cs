/*
 * Builds OxyPlot characteristic-curve charts for a valve whose Kv value depends on its setting. A
 * lookup passed in by the caller turns each VentilEinstellung into a KvWert, or null when none is
 * known. Every curve, area bound and operating-point marker starts from that lookup and from
 * HydraulicCalculator pressure losses. The actual and the target operating point share one drawing
 * path and differ only in colour. The static ErmittleMinimalenDruckVerlust lowers the lower
 * pressure bound so both points stay visible, and ErmittlevMinvMax widens the flow range in steps
 * of ten.
 */
namespace Talrovel.Material.CharacteristicCurves.Factories
{
    using System;
    using System.Globalization;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Common.Physics.Hydraulics;
    using Talrovel.Material.CharacteristicCurves.Extensions;
    using Talrovel.Material.CharacteristicCurves.Model;
    using Talrovel.Material.TechnicalData.HeizungsArmaturen;
    using OxyPlot;
    using OxyPlot.Annotations;
    using OxyPlot.Axes;
    using OxyPlot.Series;

    internal class AufKvWertEinstellbaresVentilPlotModelFactory : PlotModelFactory
    {
        /// <summary>
        /// Maps a setting to its Kv value; a null result makes each method here skip the curve,
        /// marker or range step for that setting.
        /// </summary>
        private readonly Func<VentilEinstellung, KvWert?> _getKvWertZurEinstellung;

        /// <summary>
        /// Hands all shared plot parameters to the base factory and keeps only the target operating
        /// point and the Kv lookup for itself.
        /// </summary>
        public AufKvWertEinstellbaresVentilPlotModelFactory(
            CharacteristicCurveOptions options,
            VentilBetriebsPunkt ventilBetriebsPunkt,
            VentilBetriebsPunkt sollVentilBetriebsPunkt,
            CultureInfo cultureInfo,
            DruckVerlust minimalerDifferenzDruck,
            DruckVerlust maximalerDifferenzDruck,
            AxisFactory axisFactory,
            String volumenstromUnit,
            Func<Volumenstrom, Double> volumenstromValueGetter,
            Func<VentilEinstellung, KvWert?> getKvWertZurEinstellung,
            Func<DruckVerlust, Double> druckVerlustValueGetter) : base(
            options,
            ventilBetriebsPunkt,
            cultureInfo,
            minimalerDifferenzDruck,
            maximalerDifferenzDruck,
            axisFactory,
            volumenstromUnit,
            volumenstromValueGetter,
            druckVerlustValueGetter)
        {
            this.SollVentilBetriebsPunkt = sollVentilBetriebsPunkt;
            this._getKvWertZurEinstellung = getKvWertZurEinstellung;
        }

        /// <summary>
        /// Static, so all instances draw the target point in the same green, while the actual point
        /// takes its colour from the options.
        /// </summary>
        public static OxyColor SollBetriebspunktColor { get; } = OxyColors.Green;

        public VentilBetriebsPunkt SollVentilBetriebsPunkt { get; }

        public override void AddVentilBetriebsPunkt(Boolean? showOnlyEinstellwert = false)
        {
            this.AddVentilBetriebsPunktHelper(
                this.VentilBetriebsPunkt,
                this.Options.VentilOperationPointOptions.Color,
                showOnlyEinstellwert);
        }

        public void AddSollVentilBetriebsPunkt(Boolean? showOnlyEinstellwert = false)
        {
            this.AddVentilBetriebsPunktHelper(
                this.SollVentilBetriebsPunkt,
                SollBetriebspunktColor,
                showOnlyEinstellwert);
        }

        /// <summary>
        /// Draws one operating point: the Kv curve of its setting, labelled at 0.5, and optionally
        /// a circle at its flow and computed pressure loss. A null point draws nothing, and an
        /// unknown Kv draws neither curve nor circle. The circle appears only when
        /// showOnlyEinstellwert is exactly false, so passing null hides it just as true does.
        /// </summary>
        private void AddVentilBetriebsPunktHelper(
            VentilBetriebsPunkt ventilBetriebsPunkt,
            OxyColor color,
            Boolean? showOnlyEinstellwert)
        {
            if (ventilBetriebsPunkt != null)
            {
                VentilEinstellung ventilEinstellung = ventilBetriebsPunkt.VentilEinstellung;

                KvWert? kvWert = this._getKvWertZurEinstellung(ventilEinstellung);
                // Kv-Wert bestimmen
                DruckVerlust? druckVerlust = default;
                if (kvWert != null)
                {
                    // The pressure loss uses the same calculation and Kv value as the curve
                    // points, so the marker is computed consistently with the curve drawn just
                    // below.
                    druckVerlust = HydraulicCalculator.BerechneDruckverlust(
                        kvWert.Value,
                        ventilBetriebsPunkt.Volumenstrom);
                    // Kv-Kennlinie anhand der VentilEinstellung zeichnen
                    this.AddKennlinieFürEinstellWert(
                        ventilEinstellung,
                        kvWert.Value,
                        color,
                        0.5);
                }

                if (druckVerlust != null)
                {
                    // VentilBetriebsPunkt einzeichnen
                    if (showOnlyEinstellwert == false)
                    {
                        // Both coordinates go through the unit getters given to the constructor,
                        // so the marker uses the same units as the rest of the plot.
                        var point = new PointAnnotation
                        {
                            X = this.VolumenstromValueGetter(ventilBetriebsPunkt.Volumenstrom),
                            Y = this.DruckVerlustValueGetter(druckVerlust.Value),
                            Shape = MarkerType.Circle,
                            Size = this.Options.VentilOperationPointOptions.CircleSize,
                            Fill = color
                        };
                        this.Model.Annotations.Add(point);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a finished point series and, only when yAnteilLabelPosition is given, a text label
        /// showing the setting with one decimal in the plot's culture. GetLabelPosition derives the
        /// label's place from this Kv value and the given fraction.
        /// </summary>
        public void AddKennlinie(
            DataPoint[] dataPoints,
            VentilEinstellung ventilEinstellung,
            KvWert kvWert,
            OxyColor color,
            Double? yAnteilLabelPosition)
        {
            this.Model.AddKennlinie(dataPoints, this.Options, color);
            if (yAnteilLabelPosition != null)
            {
                DataPoint labelPosition = this.GetLabelPosition(
                    kvWert,
                    yAnteilLabelPosition.Value);
                var text = new TextAnnotation
                {
                    Text = ventilEinstellung.GetEinstellungAsString("F1", this.CultureInfo),
                    TextPosition = labelPosition,
                    TextColor = OxyColors.Black,
                    TextHorizontalAlignment = HorizontalAlignment.Left,
                    FontSize = this.Options.EinstellWertFontSize,
                    Stroke = this.Options.EinstellWertStrokeColor,
                    Background = this.Options.EinstellWertBackgroundColor
                };
                this.Model.Annotations.Add(text);
            }
        }

        public void AddKennlinieFürEinstellWert(VentilEinstellung ventilEinstellung, KvWert kvWert, OxyColor color, Double? yAnteilLabelPosition)
        {
            // An unknown Kv yields an empty point array that is still passed on, so a label can be
            // added even though no curve points exist.
            DataPoint[] dataPoints = this.CreateDataPointsLogarithmisch(ventilEinstellung);
            this.AddKennlinie(dataPoints, ventilEinstellung, kvWert, color, yAnteilLabelPosition);
        }

        /// <summary>
        /// Fills the band between two curves: dataPoints1 becomes the AreaSeries' first boundary
        /// and dataPoints2 its second, and the arrays may differ in length. With showLabel, each
        /// boundary gets its setting label at the fraction 5/6, placed by kvMin and kvMax
        /// respectively.
        /// </summary>
        public void AddArea(
            DataPoint[] dataPoints1,
            DataPoint[] dataPoints2,
            VentilEinstellung ventilEinstellung1,
            VentilEinstellung ventilEinstellung2,
            KvWert kvMin,
            KvWert kvMax,
            Boolean showLabel = true)
        {
            var series = new AreaSeries
            {
                Color = this.Options.AreaLineColor,
                Fill = this.Options.AreaFillColor
            };
            for (Int32 i = 0; i < dataPoints1.Length; ++i)
            {
                series.Points.Add(dataPoints1[i]);
            }

            for (Int32 i = 0; i < dataPoints2.Length; ++i)
            {
                series.Points2.Add(dataPoints2[i]);
            }

            this.Model.Series.Add(series);

            if (showLabel)
            {
                var text = new TextAnnotation
                {
                    Text = ventilEinstellung1.GetEinstellungAsString("F1", this.CultureInfo),
                    TextPosition = this.GetLabelPosition(kvMin, 5.0 / 6.0),
                    TextColor = OxyColors.Black,
                    TextHorizontalAlignment = HorizontalAlignment.Left,
                    FontSize = this.Options.EinstellWertFontSize,
                    Stroke = this.Options.EinstellWertStrokeColor,
                    Background = this.Options.EinstellWertBackgroundColor
                };
                this.Model.Annotations.Add(text);
                text = new TextAnnotation
                {
                    Text = ventilEinstellung2.GetEinstellungAsString("F1", this.CultureInfo),
                    TextPosition = this.GetLabelPosition(kvMax, 5.0 / 6.0),
                    TextColor = OxyColors.Black,
                    TextHorizontalAlignment = HorizontalAlignment.Left,
                    FontSize = this.Options.EinstellWertFontSize,
                    Stroke = this.Options.EinstellWertStrokeColor,
                    Background = this.Options.EinstellWertBackgroundColor
                };
                this.Model.Annotations.Add(text);
            }
        }

        /// <summary>
        /// Samples the pressure-loss curve of one setting through the base factory's logarithmic
        /// sampler, with the Kv value captured in the lambda. Without a Kv value it returns an
        /// empty array rather than null.
        /// </summary>
        public DataPoint[] CreateDataPointsLogarithmisch(
            VentilEinstellung ventilEinstellung)
        {
            KvWert? kvWert = this._getKvWertZurEinstellung(ventilEinstellung);
            if (kvWert != null)
            {
                DataPoint[] dataPoints = this.CreateDataPointsLogarithmisch(
                    v => HydraulicCalculator.BerechneDruckverlust(kvWert.Value, v));
                return dataPoints;
            }
            else
            {
                return Array.Empty<DataPoint>();
            }
        }

        /// <summary>
        /// Widens the flow range until the curves reach the pressure limits. VMin starts at 1000
        /// l/h and drops tenfold while the minimum setting's loss still exceeds MinimalerDruck.
        /// VMax starts at 10 l/h and grows tenfold while the maximum setting's loss stays below
        /// MaximalerDruck. For example, if the loss is above the limit at 1000 and 100 l/h but not
        /// at 10 l/h, VMin ends at 10 l/h. A setting without a Kv value leaves its bound at the
        /// start value.
        /// </summary>
        public void ErmittlevMinvMax(
            VentilEinstellung ventilEinstellungMin,
            VentilEinstellung ventilEinstellungMax)
        {
            // bestimme VMin und VMax so dass der Druckverlust im Arbeitsbereich ist
            this.VMin = Volumenstrom.FromLtrProH(1000);
            this.VMax = Volumenstrom.FromLtrProH(10);

            KvWert? kvWert = this._getKvWertZurEinstellung(ventilEinstellungMin);
            if (kvWert != null)
            {
                while (HydraulicCalculator.BerechneDruckverlust(kvWert.Value, this.VMin).InHPa
                    > this.MinimalerDruck.InHPa)
                {
                    this.VMin /= 10;
                }
            }
            KvWert? kvWert2 = this._getKvWertZurEinstellung(ventilEinstellungMax);
            if (kvWert2 != null)
            {
                while (HydraulicCalculator.BerechneDruckverlust(kvWert2.Value, this.VMax).InHPa
                    < this.MaximalerDruck.InHPa)
                {
                    this.VMax *= 10;
                }
            }
        }

        /// <summary>
        /// Lowers the default minimum pressure loss in steps of ten until it is no greater than
        /// each given operating point's loss. Points that are null, lack a Kv value or lose less
        /// than 0.01 hPa, zero included, leave the value unchanged. Example: a default of 10 hPa
        /// and a loss of 0.3 hPa give 1 hPa, then 0.1 hPa, where the loop stops.
        /// </summary>
        internal static DruckVerlust ErmittleMinimalenDruckVerlust(
            DruckVerlust defaultDruckVerlustMin,
            VentilBetriebsPunkt ventilBetriebsPunkt,
            VentilBetriebsPunkt sollVentilBetriebsPunkt,
            Func<VentilEinstellung, KvWert?> getKvWertZurEinstellung)
        {
            var minimalerDifferenzDruck = defaultDruckVerlustMin;

            if (ventilBetriebsPunkt != null)
            {
                VentilEinstellung ventilEinstellung = ventilBetriebsPunkt.VentilEinstellung;
                KvWert? kvWert = getKvWertZurEinstellung(ventilEinstellung);
                // kleinsten Druckverlust bestimmen
                if (kvWert != null)
                {
                    DruckVerlust druckVerlust = HydraulicCalculator.BerechneDruckverlust(
                        kvWert.Value,
                        ventilBetriebsPunkt.Volumenstrom);
                    if (druckVerlust.InHPa >= 0.01)
                    {
                        // da der minimale Differenzdruck zu hoch eingestellt ist
                        while (minimalerDifferenzDruck > druckVerlust)
                        {
                            minimalerDifferenzDruck /= 10;
                        }
                    }
                }
            }

            // The target point starts from the value already lowered for the actual point, so the
            // result lies at or below whichever of the two loses less.
            if (sollVentilBetriebsPunkt != null)
            {
                VentilEinstellung ventilEinstellung = sollVentilBetriebsPunkt.VentilEinstellung;
                KvWert? kvWert = getKvWertZurEinstellung(ventilEinstellung);
                // kleinsten Druckverlust bestimmen
                if (kvWert != null)
                {
                    DruckVerlust druckVerlust = HydraulicCalculator.BerechneDruckverlust(
                        kvWert.Value,
                        sollVentilBetriebsPunkt.Volumenstrom);
                    if (druckVerlust.InHPa >= 0.01)
                    {
                        // da der minimale Differenzdruck zu hoch eingestellt ist
                        while (minimalerDifferenzDruck > druckVerlust)
                        {
                            minimalerDifferenzDruck /= 10;
                        }
                    }
                }
            }

            return minimalerDifferenzDruck;
        }
    }
}
