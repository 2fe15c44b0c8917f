/*
 * Draws a demand profile as a black power-over-time line on a fixed 24-hour axis.
 * CreateBedarfsProfilPlotModel stores the profile in a static field and calls CreateDiagrammData.
 * That turns the profile's power array into one point per minute and assigns it to
 * OriginalReiheFix, whose setter adds step corners when AsBalken is set. The plot then reads that
 * series back, scales the Y axis to 110 % of its maximum and maps each point onto a single day by
 * hour and minute. All state is static, so each call overwrites the profile and series left by the
 * previous one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Normiert;
using Talrovel.KTS.Extensions;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using DateTimeAxis = OxyPlot.Axes.DateTimeAxis;

namespace Talrovel.KTS.UI.TempFactories
{
    public static class BedarfsprofilPlotModelFactory
    {
        /// <summary>
        /// Read only inside the OriginalReiheFix setter, so it must be set before the series is
        /// assigned; changing it later does not reshape a series already stored.
        /// </summary>
        public static bool AsBalken { get; set; }

        public static List<DiagramDataPoint> OriginalReiheFix
        {
            get => _originalReiheFix;

            set
            {
                // Adds a corner point wherever the value changes, so the line is drawn as steps.
                // For example, (t0,2),(t1,2),(t2,5) becomes (t0,2),(t1,2),(t2,2),(t2,5), giving a
                // vertical jump at t2. Differences up to 0.000001 count as equal and add no
                // corner.
                if (AsBalken)
                {
                    _originalReiheFix = new List<DiagramDataPoint>();
                    DiagramDataPoint previousDataPoint = null;
                    foreach (var dataPoint in value)
                    {
                        if (previousDataPoint != null && Math.Abs(previousDataPoint.YValue - dataPoint.YValue) > 0.000001)
                        {
                            _originalReiheFix.Add(new DiagramDataPoint(dataPoint.Time, previousDataPoint.YValue));
                        }
                        _originalReiheFix.Add(dataPoint);
                        previousDataPoint = dataPoint;
                    }
                }
                else
                {
                    // Without AsBalken the given list itself is stored, with no copy and no added
                    // points.
                    _originalReiheFix = value;
                }
            }
        }

        private static List<DiagramDataPoint> _originalReiheFix;

        private static Bedarfsprofil _bedarfsprofil;

        public static PlotModel CreateZirkulationsProfilPlotModel(ZirkulationsProfil zirkulationsprofil)
        {
            return CreateBedarfsProfilPlotModel(zirkulationsprofil);
        }

        public static PlotModel CreateBedarfsProfilPlotModel(Bedarfsprofil bedarfsprofil)
        {
            _bedarfsprofil = bedarfsprofil;
            OriginalReiheFix = new List<DiagramDataPoint>();
            CreateDiagrammData();

            var plotModel = new PlotModel
            {
                Background = OxyColors.White
            };

            // Max throws InvalidOperationException on an empty series, so a profile without
            // entries cannot be plotted. A maximum of 0 gives an axis from 0 to 0.
            var maxYValue = OriginalReiheFix.Max(y => y.YValue);

            var linerarAxis = new LinearAxis
            {
                Position = AxisPosition.Left,
                Title = "PWH Leistungsbedarf in kW",
                Minimum = 0,
                Maximum = 1.1 * maxYValue,
                AxisTitleDistance = 15,
                MajorGridlineStyle = LineStyle.Solid,
                MajorGridlineColor = OxyColor.FromArgb(30, 30, 30, 30),
                MajorGridlineThickness = 0.5
            };

            plotModel.Axes.Add(linerarAxis);

            // The axis always spans midnight to midnight of one fixed day, and every point below
            // is moved onto that day.
            var dateTimeAxis = new DateTimeAxis
            {
                Position = AxisPosition.Bottom,
                Title = "Uhrzeit",
                AxisTitleDistance = 15,
                MajorGridlineStyle = LineStyle.Solid,
                MajorGridlineColor = OxyColor.FromArgb(30, 30, 30, 30),
                MajorGridlineThickness = 0.5,
                IntervalType = DateTimeIntervalType.Hours,
                MinorIntervalType = DateTimeIntervalType.Hours,
                StringFormat = "HH:mm",
                Minimum = DateTimeAxis.ToDouble(new DateTime(2024, 1, 1, 0, 0, 0)),
                Maximum = DateTimeAxis.ToDouble(new DateTime(2024, 1, 2, 0, 0, 0))
            };

            plotModel.Axes.Add(dateTimeAxis);

            var lineSeries = new LineSeries { Color = OxyColor.FromRgb(0, 0, 0) };

            // Tracker shows series title, X-axis title, time as HH:mm, Y-axis title and the value
            // without decimals.
            lineSeries.TrackerFormatString = "{0}\n{1}: {2:HH:mm}\n{3}: {4:0}";

            foreach (var point in OriginalReiheFix)
            {
                // Only hour and minute are kept, so the date and seconds are dropped. A series
                // longer than 1440 minutes wraps around: minute index 1500 lands at 01:00 again.
                var dateTimeOnlyOnSpecificDay = new DateTime(2024, 1, 1, point.Time.Hour, point.Time.Minute, 0);
                lineSeries.Points.Add(new DataPoint(DateTimeAxis.ToDouble(dateTimeOnlyOnSpecificDay), point.YValue));
            }

            plotModel.Series.Add(lineSeries);

            return plotModel;
        }

        internal static void CreateDiagrammData() {
            OriginalReiheFix = ConvertLeistungToDiagramDataPoints(_bedarfsprofil.GetEntnahmenAsLeistungsArray(false));
        }
        
        private static List<DiagramDataPoint> ConvertLeistungToDiagramDataPoints(IEnumerable<Leistung> leistungen)
        {
            var diagrammDataPoints = new List<DiagramDataPoint>();

            // Each power value is one minute after the previous one. The start date is discarded
            // when plotted, because only hour and minute are used.
            var initialDateTime = new DateTime(2013, 1, 1);

            foreach (var leistung in leistungen)
            {
                var dataPoint = new DiagramDataPoint(initialDateTime, leistung.InKW);

                diagrammDataPoints.Add(dataPoint);

                initialDateTime += new TimeSpan(0, 1, 0);
            }
            
            return diagrammDataPoints;
        }
    }
}
