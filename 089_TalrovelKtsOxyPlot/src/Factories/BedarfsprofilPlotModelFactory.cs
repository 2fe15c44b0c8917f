/*
 * Builds the line chart of a demand profile's draw-off power over one day. The profile's entries
 * become one point per minute in the static OriginalReiheFix, turned into steps when AsBalken is
 * set, and are then drawn on a fixed 24-hour axis. All state is static, so each call replaces
 * whatever the previous call left.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.KTS.Contracts.Options;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung;
using Talrovel.KTS.Extensions;
using Talrovel.Kts.OxyPlot.Properties;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Talrovel.Kts.OxyPlot.Factories
{
    public class BedarfsprofilPlotModelFactory
    {
        private static List<DiagramDataPoint> _originalReiheFix;
        private static Func<Leistung[]> _entnahmen;

        /// <summary>
        /// Passes the circulation profile on as a Bedarfsprofil, so it gets the same axes and
        /// series as a demand profile.
        /// </summary>
        public static PlotModel CreateZirkulationsProfilPlotModel(ZirkulationsProfil zirkulationsprofil, CultureInfo cultureInfo = null)
        {
            return CreateBedarfsProfilPlotModel(zirkulationsprofil, cultureInfo);
        }

        /// <summary>
        /// Erstellt das Entnahmeleistungsdiagramm des Bedarfsprofils.
        /// </summary>
        public static PlotModel CreateBedarfsProfilPlotModel(Bedarfsprofil bedarfsprofil, CultureInfo cultureInfo = null)
        {
            return CreateBedarfsProfilPlotModel(() => bedarfsprofil.GetEntnahmenAsLeistungsArray(), cultureInfo);
        }

        /// <summary>
        /// Das Entnahmeleistungsdiagramm eines Bedarfsprofils der Berechnung (208), wie es die Berechnungsoptionen halten.
        /// </summary>
        public static PlotModel CreateBedarfsProfilPlotModel(Talrovel.KTS.Services.Bedarfsermittlung.Bedarfsprofil bedarfsprofil, CultureInfo cultureInfo = null)
        {
            return CreateBedarfsProfilPlotModel(bedarfsprofil.GetEntnahmenAsLeistungsArray, cultureInfo);
        }

        private static PlotModel CreateBedarfsProfilPlotModel(Func<Leistung[]> entnahmen, CultureInfo cultureInfo)
        {
            // A null culture falls back to the invariant culture. This sets a static property, so
            // every later Resources lookup uses this culture until it is set again.
            Resources.Culture = cultureInfo ?? CultureInfo.InvariantCulture;
            // CreateDiagrammData reads this field, so it must be set before that call.
            _entnahmen = entnahmen;
            OriginalReiheFix = new List<DiagramDataPoint>();
            CreateDiagrammData();

            var plotModel = new PlotModel
            {
                Background = OxyColors.White
            };

            // An empty series makes Max throw. Otherwise the y axis gets 10% headroom, so a 20 kW
            // peak gives a 22 kW maximum.
            var maxAbsoluteEntnahmen = OriginalReiheFix.Max(y => y.YValue);

            var y1Achse = new LinearAxis
            {
                Position = AxisPosition.Left,
                Title = Resources.BedarfsprofilPlotModelFactory_CreateBedarfsProfilPlotModel_PWH_Leistungsbedarf_in_kW,
                Minimum = 0,
                Maximum = 1.1 * maxAbsoluteEntnahmen,
                AxisTitleDistance = 15,
                MajorGridlineStyle = LineStyle.Solid,
                MajorGridlineColor = OxyColor.FromArgb(30, 30, 30, 30),
                MajorGridlineThickness = 0.5
            };

            plotModel.Axes.Add(y1Achse);

            var xAchse = new DateTimeAxis
            {
                Position = AxisPosition.Bottom,
                Title = Resources.SummenlinienPlotModelFactory_XAxisTitle_Uhrzeit,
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

            plotModel.Axes.Add(xAchse);

            LineSeries seriesSummenlinie = new LineSeries
            {
                Color = OxyColor.FromRgb(0, 0, 0),
                TrackerFormatString = "{0}\n{1}: {2:HH:mm}\n{3}: {4:0}",
            };

            foreach (var reihenElement in OriginalReiheFix)
            {
                // Only hour and minute are kept, so the base date from the conversion drops out.
                // The 90th point, 89 minutes after its start, plots at 01:29, and any point past
                // the first day wraps back onto the same day.
                var pointTime = new DateTime(2024, 1, 1, reihenElement.Time.Hour, reihenElement.Time.Minute, 0);
                seriesSummenlinie.Points.Add(new DataPoint(DateTimeAxis.ToDouble(pointTime), reihenElement.YValue));
            }

            plotModel.Series.Add(seriesSummenlinie);

            return plotModel;
        }


        internal static void CreateDiagrammData()
        {
            OriginalReiheFix = ConvertLeistungToDiagramDataPoints(_entnahmen());
        }


        /// <summary>
        /// Times start at the base date and advance one minute per entry, so the n-th power value
        /// lands n−1 minutes after midnight. Values are taken in kW.
        /// </summary>
        private static List<DiagramDataPoint> ConvertLeistungToDiagramDataPoints(IEnumerable<Leistung> leistungen)
        {
            List<DiagramDataPoint> reihe = new List<DiagramDataPoint>(); ;
            DateTime ersterTag = new DateTime(2013, 1, 1);
            foreach (Leistung leistung in leistungen)
            {
                var element = new DiagramDataPoint(ersterTag, leistung.InKW);

                reihe.Add(element);

                ersterTag += new TimeSpan(0, 1, 0);
            }
            return reihe;
        }

        public static bool AsBalken { get; set; }
        /// <summary>
        /// When AsBalken is on, the setter builds a new list that turns the line into steps.
        /// Wherever a value differs from its predecessor by more than 0.000001, it first inserts a
        /// point at the new time with the old value. For example, 2, 2, 5 at 00:00 to 00:02 becomes
        /// 2@00:00, 2@00:01, 2@00:02, 5@00:02. When AsBalken is off, the given list is stored as it
        /// is.
        /// </summary>
        public static List<DiagramDataPoint> OriginalReiheFix
        {
            get
            {
                return _originalReiheFix;
            }
            set
            {
                if (AsBalken)
                {
                    _originalReiheFix = new List<DiagramDataPoint>();
                    DiagramDataPoint vorgaenger = null;
                    foreach (var item in value)
                    {
                        if (vorgaenger != null && Math.Abs(vorgaenger.YValue - item.YValue) > 0.000001)
                        {
                            _originalReiheFix.Add(new DiagramDataPoint(item.Time, vorgaenger.YValue));
                        }
                        _originalReiheFix.Add(item);
                        vorgaenger = item;
                    }
                }
                else
                {
                    _originalReiheFix = value;
                }
            }
        }
    }
}
