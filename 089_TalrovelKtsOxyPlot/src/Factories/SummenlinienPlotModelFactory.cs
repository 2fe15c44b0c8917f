/*
 * Builds two OxyPlot charts covering one day from a calculation result. The first compares
 * accumulated heat demand with the accumulated supplied energy and with that curve shifted down by
 * the tank and return-buffer capacities. The second shows hot-water flow per minute or as hourly
 * averages. Both public methods first run Calculate, which fills the static per-minute lists from
 * the result; the series are then built from these lists, so Calculate must finish before any
 * points are read. Because the lists are static, each call replaces whatever the previous call
 * left in them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Kts.OxyPlot.Properties;
using Talrovel.KTS.Contracts.Result;
using Talrovel.KTS.Extensions;
using Talrovel.KTS.Services.Bedarfsermittlung;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Legends;
using OxyPlot.Series;

namespace Talrovel.Kts.OxyPlot.Factories;

public class SummenlinienPlotModelFactory
{
    /// <summary>
    /// Number of one-minute samples merged into one group for the hourly view; the group key is
    /// used directly as the hour, so 60 samples make one hour.
    /// </summary>
    private const int KennlinienIntervallVerbrauch = 60;

    /// <summary>
    /// Shared by both public methods and overwritten on every call to Calculate, so the data always
    /// belongs to the most recent call.
    /// </summary>
    private static BerechnungsErgebnis? _berechnungsErgebnis;
    private static Summenlinie? _summenlinie;
    private static IList<DateTime>? _times;
    private static IList<EnergieZumZeitpunkt>? _summenlinieInKWh;
    private static IList<EnergieZumZeitpunkt>? _umRücklaufpufferinhaltVerschobeneLadekurveThermoTankInKWh;
    private static IList<EnergieZumZeitpunkt>? _umSpeicherinhaltVerschobeneLadekurveThermoTankInKWh;
    private static IList<EnergieZumZeitpunkt>? _obereLadekurveThermoTankInKWh;
    private static IList<VolumenstromZumZeitpunkt>? _volumenströme;
    private static IList<VolumenstromZumZeitpunkt>? _stundenVolumenströme;

    /// <summary>
    /// Returns a chart with the demand curve, the upper charge curve, and two lower curves; filled
    /// areas lie between the upper curve and demand and between demand and the return-buffer curve.
    /// </summary>
    public static PlotModel CreatePlotModelSummenlinie(
        BerechnungsErgebnis berechnungsErgebnis,
        CultureInfo? cultureInfo = null)
    {
        // Sets the culture for all later resource lookups; every title read after this line uses
        // it, and it falls back to the invariant culture when null.
        Resources.Culture = cultureInfo ?? CultureInfo.InvariantCulture;
        _berechnungsErgebnis = berechnungsErgebnis;
        var plotModel = new PlotModel { Background = OxyColors.White, PlotAreaBackground = OxyColors.White, Title = Resources.SummenlinienPlotModelFactory_SummenlinienDiagramm_Summenlinie };
        plotModel.Legends.Add(new Legend { LegendPosition = LegendPosition.LeftTop });

        // Must run before the loops below, which read the lists it creates; passing a result whose
        // sequences have fewer than 1440 entries makes Calculate throw.
        Calculate(_berechnungsErgebnis);

        // Erzeugung der Kennlinen
        AreaSeries umRücklaufpufferinhaltVerschobeneLadekurveThermoTankInKWh = new()
        {
            Title = Resources.SummenlinienPlotModelFactory_SummenlinienDiagramm_Rücklaufpufferkapazität,
            Color = OxyColor.FromAColor(255, OxyColors.Indigo),
            Fill = OxyColors.Transparent,
            StrokeThickness = 2,
            TrackerFormatString = "{0}\n{1}: {2:HH:mm}\n{3}: {4:0}",
        };
        // Stops before the last entry, which CreateTimes sets to 00:00 of the following day; using
        // only its hour and minute would otherwise put that point at the left edge of the axis.
        for (var i = 0; i < _umRücklaufpufferinhaltVerschobeneLadekurveThermoTankInKWh!.Count - 1; i++)
        {
            var p = _umRücklaufpufferinhaltVerschobeneLadekurveThermoTankInKWh[i];
            // Only hour and minute are kept and placed on a fixed day, so the points fall inside
            // the x-axis range set below.
            var time = new DateTime(2024, 1, 1, p.Time.Hour, p.Time.Minute, 0);
            umRücklaufpufferinhaltVerschobeneLadekurveThermoTankInKWh.Points.Add(new DataPoint(DateTimeAxis.ToDouble(time), p.EnergieInKWh));
        }

        AreaSeries umSpeicherinhaltVerschobeneLadekurveThermoTankInKWh = new()
        {
            Title = Resources.SummenlinienPlotModelFactory_SummenlinienDiagramm_Heizleistung_untere_Speicherhüllkurve,
            Color = OxyColors.Blue,
            Fill = OxyColors.Transparent,
            StrokeThickness = 2,
            TrackerFormatString = "{0}\n{1}: {2:HH:mm}\n{3}: {4:0}",
        };
        for (var i = 0; i < _umSpeicherinhaltVerschobeneLadekurveThermoTankInKWh!.Count - 1; i++)
        {
            var p = _umSpeicherinhaltVerschobeneLadekurveThermoTankInKWh[i];
            var time = new DateTime(2024, 1, 1, p.Time.Hour, p.Time.Minute, 0);
            umSpeicherinhaltVerschobeneLadekurveThermoTankInKWh.Points.Add(new DataPoint(DateTimeAxis.ToDouble(time), p.EnergieInKWh));
        }

        AreaSeries obereLadekurveThermoTankInKWh = new()
        {
            Title = Resources.SummenlinienPlotModelFactory_SummenlinienDiagramm_Heizleistung_obere_Speicherhüllkurve,
            Fill = OxyColor.FromArgb(150, 255, 191, 183),
            Color = OxyColor.FromArgb(255, 255, 191, 183),
            Color2 = OxyColors.Transparent,
            StrokeThickness = 3,
            TrackerFormatString = "{0}\n{1}: {2:HH:mm}\n{3}: {4:0}",
        };
        for (var i = 0; i < _obereLadekurveThermoTankInKWh!.Count - 1; i++)
        {
            var p = _obereLadekurveThermoTankInKWh[i];
            var time = new DateTime(2024, 1, 1, p.Time.Hour, p.Time.Minute, 0);
            obereLadekurveThermoTankInKWh.Points.Add(new DataPoint(DateTimeAxis.ToDouble(time), p.EnergieInKWh));
        }

        // This line series is not added to the plot; it serves only as the source for the y-axis
        // maximum.
        var wärmebedarf = new LineSeries();
        var ltfWärmebedarf = new AreaSeries
        {
            Title = Resources.SummenlinienPlotModelFactory_SummenlinienDiagramm_Wärmebedarf,
            Fill = OxyColor.FromAColor(150, OxyColors.LightSkyBlue),
            Color = OxyColors.Black,
            StrokeThickness = 2,
            TrackerFormatString = "{0}\n{1}: {2:HH:mm}\n{3}: {4:0}",
        };
        // Fills the line used for scaling and the filled demand area with the same points, again
        // skipping the final 00:00 entry.
        for (var i = 0; i < _summenlinieInKWh!.Count - 1; i++)
        {
            var p = _summenlinieInKWh[i];
            var time = new DateTime(2024, 1, 1, p.Time.Hour, p.Time.Minute, 0);
            wärmebedarf.Points.Add(new DataPoint(DateTimeAxis.ToDouble(time), p.EnergieInKWh));
            ltfWärmebedarf.Points.Add(new DataPoint(DateTimeAxis.ToDouble(time), p.EnergieInKWh));
        }

        // An AreaSeries fills between Points and Points2, so this shades the band between the
        // upper charge curve and demand; it must follow the demand loop so that the points already
        // exist.
        obereLadekurveThermoTankInKWh.Points2.AddRange(ltfWärmebedarf.Points);
        // Shades the band between demand and the curve shifted down by the tank and return-buffer
        // capacities.
        ltfWärmebedarf.Points2.AddRange(umRücklaufpufferinhaltVerschobeneLadekurveThermoTankInKWh.Points);

        // Fixes the axis to exactly one day so that charts built from different results line up.
        var xDateTimeAxis = new DateTimeAxis
        {
            Position = AxisPosition.Bottom,
            Title = Resources.SummenlinienPlotModelFactory_XAxisTitle_Uhrzeit,
            AxisTitleDistance = 15,
            MajorGridlineStyle = LineStyle.Dash,
            MajorGridlineColor = OxyColor.Parse("#FF808080"),
            IntervalType = DateTimeIntervalType.Hours,
            MinorIntervalType = DateTimeIntervalType.Hours,
            StringFormat = "HH:mm",
            Minimum = DateTimeAxis.ToDouble(new DateTime(2024, 1, 1, 0, 0, 0)),
            Maximum = DateTimeAxis.ToDouble(new DateTime(2024, 1, 2, 0, 0, 0)),
        };
        plotModel.Axes.Add(xDateTimeAxis);

        // Enumerable.Max throws on an empty sequence, so this needs at least two time entries; the
        // y-axis then gets 10 % headroom, e.g. a peak of 200 kWh gives a maximum of 220.
        var max = wärmebedarf.Points.Max(
            p => p.Y);

        var yLinearAxis = new LinearAxis
        {
            Position = AxisPosition.Left,
            Title = Resources.SummenlinienPlotModelFactory_YAxisTitle,
            Minimum = 0,
            Maximum = 1.1 * max,
            AxisTitleDistance = 15,
            MajorGridlineStyle = LineStyle.Dash,
            MajorGridlineColor = OxyColor.Parse("#FF808080"),
            MinorGridlineStyle = LineStyle.DashDot,
        };
        plotModel.Axes.Add(yLinearAxis);

        // Series are drawn in the order they are added, so the filled upper band is drawn first
        // and the lines drawn later appear on top of it.
        plotModel.Series.Add(obereLadekurveThermoTankInKWh);
        ltfWärmebedarf.Color2 = OxyColors.Transparent;
        plotModel.Series.Add(ltfWärmebedarf);
        umSpeicherinhaltVerschobeneLadekurveThermoTankInKWh.Color2 = OxyColors.Transparent;
        plotModel.Series.Add(umSpeicherinhaltVerschobeneLadekurveThermoTankInKWh);
        umRücklaufpufferinhaltVerschobeneLadekurveThermoTankInKWh.Color2 = OxyColors.Transparent;
        plotModel.Series.Add(umRücklaufpufferinhaltVerschobeneLadekurveThermoTankInKWh);

        return plotModel;
    }

    /// <summary>
    /// Returns a flow chart in litres per minute, either at minute resolution or as hourly averages
    /// drawn as steps, depending on the flag.
    /// </summary>
    public static PlotModel CreatePlotModelVerbrauchsDiagramm(
        bool showStündlicheAuflösung,
        BerechnungsErgebnis berechnungsErgebnis,
        CultureInfo? cultureInfo = null)
    {
        Resources.Culture = cultureInfo ?? CultureInfo.InvariantCulture;

        Calculate(berechnungsErgebnis);

        var plotModel = new PlotModel { Background = OxyColors.White, PlotAreaBackground = OxyColors.White, Title = Resources.SummenlinienPlotModelFactory_CreatePlotModelVerbrauchsDiagramm_Wärmeverbrauch };
        plotModel.Legends.Add(new Legend { LegendPosition = LegendPosition.LeftTop });

        var xDateTimeAxis = new DateTimeAxis
        {
            Position = AxisPosition.Bottom,
            Title = Resources.SummenlinienPlotModelFactory_XAxisTitle_Uhrzeit,
            AxisTitleDistance = 15,
            MajorGridlineStyle = LineStyle.Dash,
            MajorGridlineColor = OxyColor.Parse("#FF808080"),
            IntervalType = DateTimeIntervalType.Hours,
            MinorIntervalType = DateTimeIntervalType.Hours,
            StringFormat = "HH:mm",
            Minimum = DateTimeAxis.ToDouble(new DateTime(2024, 1, 1, 0, 0, 0)),
            Maximum = DateTimeAxis.ToDouble(new DateTime(2024, 1, 2, 0, 0, 0)),
        };
        var yLinearAxis = new LinearAxis
        {
            Position = AxisPosition.Left,
            Title = Resources.SummenlinienPlotModelFactory_CreatePlotModelVerbrauchsDiagramm_Warmwasserverbrauch_in_l_min,
            AxisTitleDistance = 15,
            MajorGridlineStyle = LineStyle.Dash,
            MajorGridlineColor = OxyColor.Parse("#FF808080"),
            MinorGridlineStyle = LineStyle.DashDot,
            Minimum = 0,
        };
        plotModel.Axes.Add(xDateTimeAxis);
        plotModel.Axes.Add(yLinearAxis);

        // Volumensbasierter Volumenstrom in Stundenauflösung
        var index = 0;
        // The key index++ / 60 assigns samples 0–59 to hour 0, 60–119 to hour 1, and so on; ToList
        // enumerates the sequence once, so the counter is advanced only once per sample. When no
        // flow values were computed, the result is empty and so is the series.
        var mittelVolumenströme = _volumenströme!.GroupBy(volumenstrom => index++ / KennlinienIntervallVerbrauch)
            .Select(stunde => new VolumenstromZumZeitpunkt { Time = new DateTime() + new TimeSpan(stunde.Key, 0, 0), Volumenstrom = Volumenstrom.FromM3ProSec(stunde.Average(volumenstrom => volumenstrom.Volumenstrom.InM3ProSec))}).ToList();

        // Each hourly mean becomes two points, at hh:00 and hh:59, so the area draws a flat
        // plateau per hour instead of a ramp between hourly values.
        _stundenVolumenströme = new List<VolumenstromZumZeitpunkt>();
        foreach (var mittelVolumenstrom in mittelVolumenströme)
        {
            _stundenVolumenströme.Add(mittelVolumenstrom);
            _stundenVolumenströme.Add(new VolumenstromZumZeitpunkt { Time = mittelVolumenstrom.Time + new TimeSpan(0, 59, 0), Volumenstrom = mittelVolumenstrom.Volumenstrom});
        }

        AreaSeries umMittelVolumenströme = new()
        {
            Color2 = OxyColors.Transparent,
            Fill = OxyColor.FromAColor(130, OxyColors.LightGray),
            Color = OxyColors.Black,
            TrackerFormatString = "{0}\n{1}: {2:HH:mm}\n{3}: {4:0.00}",
        };
        // All of these times are at most 23:59 on the first day, so mapping hour and minute onto
        // the fixed day keeps them in order.
        foreach (var p in _stundenVolumenströme)
        {
            var time = new DateTime(2024, 1, 1, p.Time.Hour, p.Time.Minute, 0);
            umMittelVolumenströme.Points.Add(new DataPoint(DateTimeAxis.ToDouble(time), p.VolumenstromInLtrProMin));
        }

        // Zeitlicher Verlauf
        LineSeries volumenströme = new()
        {
            Color = OxyColors.Black,
            StrokeThickness = 1,
            TrackerFormatString = "{0}\n{1}: {2:HH:mm}\n{3}: {4:0.00}",
        };
        // Unlike the energy curves, this loop keeps the final entry.
        foreach (var p in _volumenströme)
        {
            // Keeping the day puts the final 00:00 sample at the start of the following day, i.e.
            // on the axis maximum, instead of wrapping it to the start.
            var time = new DateTime(2024, 1, p.Time.Day, p.Time.Hour, p.Time.Minute, 0);
            volumenströme.Points.Add(new DataPoint(DateTimeAxis.ToDouble(time), p.VolumenstromInLtrProMin));
        }

        // In Stundenauflösung ( _stundenVolumenströme[i].Time, _stundenVolumenströme[i].Volumenstrom ) bzw.
        // volumenstrombasiert ( _volumenströme[i].Time, _volumenströme[i].Volumenstrom )
        plotModel.Series.Add(showStündlicheAuflösung ? umMittelVolumenströme : volumenströme);

        return plotModel;
    }

    /// <summary>
    /// Converts the result into per-minute lists of energy in kWh and of flow; each sequence read
    /// by index must have at least 1440 entries, or ElementAt throws.
    /// </summary>
    private static void Calculate(BerechnungsErgebnis berechnungsErgebnis)
    {
        _summenlinie = berechnungsErgebnis.Summenlinie;
        var volumenstromEnergien = new Summenlinie();
        // Profiles contribute to the flow data only when both temperatures are set; otherwise
        // volumenstromEnergien stays empty and no flow entries are produced below.
        foreach (var bedarfsprofil in berechnungsErgebnis.BerechnungsOptionen.VerbrauchsProfile)
        {
            if (berechnungsErgebnis.BerechnungsOptionen.ThermoBoxOptionen.TemperaturPWC.HasValue && berechnungsErgebnis.BerechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.HasValue)
                bedarfsprofil.AddToSummenlinie(volumenstromEnergien,
                    berechnungsErgebnis.BerechnungsOptionen.ThermoBoxOptionen.TemperaturPWC.Value,
                    berechnungsErgebnis.BerechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value);
        }

        // Capacities at full charge, subtracted below to shift the charge curve down.
        var energieinhaltThermoTank = berechnungsErgebnis.KtsBaugruppe.ThermoTank.GetEnergieInhaltBeiVollerLadung();
        var energieinhaltRücklaufpuffer = berechnungsErgebnis.KtsBaugruppe.ThermoTank.GetRücklaufPufferEnergieInhaltBeiVollerLadung();

        _times = CreateTimes();
        _summenlinieInKWh = new List<EnergieZumZeitpunkt>();
        _umRücklaufpufferinhaltVerschobeneLadekurveThermoTankInKWh = new List<EnergieZumZeitpunkt>();
        _umSpeicherinhaltVerschobeneLadekurveThermoTankInKWh = new List<EnergieZumZeitpunkt>();
        _obereLadekurveThermoTankInKWh = new List<EnergieZumZeitpunkt>();

        _volumenströme = new List<VolumenstromZumZeitpunkt>();

        var index = 0;
        foreach (var time in _times)
        {
            // Each step reads the entry at the same index from every sequence, so all sequences
            // must be aligned to the same one-minute steps.
            var ltfVerbrauch = new EnergieZumZeitpunkt
            {
                EnergieInKWh = _summenlinie.AkkumulierteEntnommeneEnergie.ElementAt(index).InKWh,
                Time = time,
            };
            _summenlinieInKWh.Add(ltfVerbrauch);

            var obereThermoTankKapazität = new EnergieZumZeitpunkt
            {
                EnergieInKWh = berechnungsErgebnis.AkkumulierteZugeführteEnergie.ElementAt(index).InKWh,
                Time = time,
            };
            _obereLadekurveThermoTankInKWh.Add(obereThermoTankKapazität);

            // Example: 50 kWh supplied with a 20 kWh tank gives 50 − 20 − 1 = 29 kWh; with a 5 kWh
            // return buffer, the next curve is at 24 kWh.
            var unterePufferInhaltSpeicherinhalt = new EnergieZumZeitpunkt
            {
                EnergieInKWh = berechnungsErgebnis.AkkumulierteZugeführteEnergie.ElementAt(index).InKWh - energieinhaltThermoTank.InKWh - 1, // Physikalische Grenze
                Time = time,
            };
            _umSpeicherinhaltVerschobeneLadekurveThermoTankInKWh.Add(unterePufferInhaltSpeicherinhalt);

            var unterePufferInhaltRücklaufpufferinhalt = new EnergieZumZeitpunkt
            {
                EnergieInKWh = unterePufferInhaltSpeicherinhalt.EnergieInKWh - energieinhaltRücklaufpuffer.InKWh,
                Time = time,
            };
            _umRücklaufpufferinhaltVerschobeneLadekurveThermoTankInKWh.Add(unterePufferInhaltRücklaufpufferinhalt);

            // Same condition as in the profile loop, so flow entries are added only when the power
            // values were filled there too.
            if (berechnungsErgebnis.BerechnungsOptionen.ThermoBoxOptionen.TemperaturPWC.HasValue &&
                berechnungsErgebnis.BerechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.HasValue)
            {
                _volumenströme.Add(new VolumenstromZumZeitpunkt
                {
                    Time = time,
                    Volumenstrom = Wasser.Fluid.ConvertLeistungToVolumenstrom(
                        volumenstromEnergien.EntnommeneLeistung[index],
                        berechnungsErgebnis.BerechnungsOptionen.ThermoBoxOptionen.TemperaturPWC.Value,
                        berechnungsErgebnis.BerechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value),
                });
            }

            index++;
        }
    }

    /// <summary>
    /// Creates 1440 times one minute apart on the default date; the first is 00:01, and the last is
    /// 00:00 of the following day.
    /// </summary>
    private static IList<DateTime> CreateTimes()
    {
        const int intervallMinuten = 1;
        var times = new List<DateTime>();
        var start = new TimeSpan(0, 0, 0, 0);
        var gesamtdauerTagInMinuten = new TimeSpan(1, 0, 0, 0);
        var intervall = new TimeSpan(0, 0, intervallMinuten, 0);
        // The step count is a day's minutes divided by the step width, so changing
        // intervallMinuten changes both the spacing and the number of entries.
        for (var i = 0; i < gesamtdauerTagInMinuten.TotalMinutes / intervallMinuten; i ++)
        {
            // The step is added before the value is stored, so the list starts at 00:01 and not at
            // 00:00.
            start = start.Add(intervall);
            times.Add(new DateTime() + start);

        }

        return times;
    }
}
