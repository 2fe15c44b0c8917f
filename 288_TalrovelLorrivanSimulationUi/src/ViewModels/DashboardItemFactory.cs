/*
 * Builds the dashboard tiles and pie chart segments shown for a simulation strategy result. Both
 * public entry points return an empty sequence for a null result. Otherwise they wrap the result
 * in a StrategyResultViewModel and pass it to private helpers, each of which builds one item. Tile
 * helpers go through GetDashboardButton, which loads a PNG icon from the assembly holding
 * SimulationDashboardControl. Pie helpers look up their colour in LorrivanWaterexchangeColors.Map
 * by segment type. CreateDashboardItems also gives all tiles one common width, kept in static
 * state.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Windows.Media.Imaging;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Ui.Properties;
using Talrovel.Lorrivan.Simulation.Ui.Views;
using Talrovel.TelerikUtils.Dashboard;

namespace Talrovel.Lorrivan.Simulation.Ui.ViewModels;
/// <summary>
/// Factory - Klasse zum Erstellen von Einträgen für die grafische Auswertung für die Seite "Dashboard" in der Ribbonbar Startseite.
/// </summary>
public static class DashboardItemFactory
{
    /// <summary>
    /// Holds the last computed tile width. Every CreateDashboardItems call overwrites it, so all
    /// callers share one value.
    /// </summary>
    private static double _maxWidth;           
    /// <summary>
    /// Width units per character of the longest tile caption; for example, a 20-character caption
    /// makes every tile 100 wide.
    /// </summary>
    private static readonly double Faktor = 5.0;
    /// <summary>
    ///     Metthode zum Erstellen der Einträge für die Ansicht "grafische Auswertung" in der Ribbonbar Startseite
    ///     unter der Seite "Dashboard".
    /// </summary>
    /// <param name="stragegyResult">
    ///     Klasse <see cref="StrategyResult"/> mit allen relevanten Informationen für die Simulationergebnisse
    ///     im Zusammenhang mit grafischen Auswerungen..
    /// </param>
    /// <returns>
    ///     Liefert eine Liste von Einträgen <see cref="DashboardButton"/> zurück, welche auf der Seite "grafische Auswertung"
    ///     als Icon angezeigt werden können.
    /// </returns>
    public static IEnumerable<DashboardButton> CreateDashboardItems(IStrategyResult stragegyResult)
    {
        // A null result yields no tiles rather than an exception.
        if (stragegyResult == null)
            return Enumerable.Empty<DashboardButton>();

        var viewModel = new StrategyResultViewModel(stragegyResult);

        // This fixed three-element list sets the order of the returned tiles, and it ensures the
        // Max over ItemDesignation lengths below never runs on an empty sequence.
        var dashboardItems = new List<DashboardButton>
        {
            GetGesamtzeitButton(viewModel),
            GetEntnommenesWasserButton(viewModel),
            GetRohrnetzinhaltGesamtButton(viewModel)
        };
        
        // Breite der Kachel wird an den Text der Kachelbeschriftung angepasst.
        _maxWidth = dashboardItems.Max(b => b.ItemDesignation.Length) * Faktor;
        // Breite der einzelnen Kacheln wird auf den Wert des am Breitesten Kachelwertes angepasst.
        dashboardItems.ForEach((btn) => btn.Width = _maxWidth);
        return dashboardItems;
    }
    /// <summary>
    ///     Methode zum Erstellen der Einträge für das <see cref="SimulationPieChartControl"/>.
    /// </summary>
    /// <param name="stragegyResult">
    ///     Element mit allen Simulationsergebnissen.
    /// </param>
    /// <returns>
    ///     Liste von <see cref="PieItem"/> Objekten für das <see cref="SimulationPieChartControl"/>.
    /// </returns>
    public static IEnumerable<PieItem> CreatePieChartItems(IStrategyResult stragegyResult)
    {
        // A null result yields no segments, as in CreateDashboardItems.
        if (stragegyResult == null)
            return Enumerable.Empty<PieItem>();

        var viewModel = new StrategyResultViewModel(stragegyResult);
        
        // Each segment's value comes from a view-model property's GetDoubleValue, called with the
        // matching content field of the raw result, which is why both objects are passed in.
        var pieChartItems = new List<PieItem>()
        {
            GetRohrnetzinhaltZirkulierendPieChartItem(viewModel, stragegyResult),
            GetRohrnetzinhaltAusgetauschtPieChartItem(viewModel, stragegyResult),
            GetRohrnetzinhaltNichtAusgetauschtPieChartItem(viewModel, stragegyResult)
        };

        return pieChartItems;
    }

    private static DashboardButton GetGesamtzeitButton(StrategyResultViewModel strategyResultViewModel)
    {
        // Only the Hours, Minutes and Seconds of Gesamtzeit go into the new TimeSpan, so any other
        // part it carries is not shown. ToString then gives hh:mm:ss; for example, 2, 3 and 4
        // become 02:03:04.
        var hours = strategyResultViewModel.Gesamtzeit.Hours;
        var minutes = strategyResultViewModel.Gesamtzeit.Minutes;
        var seconds = strategyResultViewModel.Gesamtzeit.Seconds;
        var button = GetDashboardButton(Resources.DashboardItem_TotalTime,
            new TimeSpan(hours, minutes, seconds).ToString(),
            "stopwatch_gray_48", DashboardButtonStatus.Finished);
        return button;
    }

    private static DashboardButton GetEntnommenesWasserButton(StrategyResultViewModel strategyResultViewModel)
    {
        // The value text is EntnommenesWasser.ToString(). The caption gets no unit inserted,
        // unlike the tiles below.
        var button = GetDashboardButton(Resources.DashboardItem_ExtractedWater,
            strategyResultViewModel.EntnommenesWasser.ToString(), "measuring_arrow_out_48", DashboardButtonStatus.Finished);
        return button;
    }

    private static DashboardButton GetRohrnetzinhaltGesamtButton(StrategyResultViewModel stragegyResultViewModel)
    {
        // The caption resource is a format string filled with the unit of the global litre volume
        // globalizer, so the label follows the current display unit.
        var button = GetDashboardButton(
            string.Format(Resources.DashboardItem_TotalPipeNetworkContent, VolumenLtrGlobalizer.Global.Unit),
            stragegyResultViewModel.RohrnetzinhaltGesamt.ToString(), "measuring_cup_48", DashboardButtonStatus.Finished);
        return button;
    }

    private static DashboardButton GetRohrnetzinhaltZirkulierendButton(StrategyResultViewModel strategyResultViewModel)
    {
        // Unlike the tiles above, this tile and the next two pass a second line holding the share
        // in percent with no decimals; for example, 42.6 is shown as "43 %".
        var button = GetDashboardButton(
            string.Format(Resources.DashboardItem_CirculatingPipeNetworkContent,
                VolumenLtrGlobalizer.Global.Unit),
            $"{strategyResultViewModel.RohrnetzinhaltZirkulierend}", "measuring_arrow_circle2_48",
            DashboardButtonStatus.Finished, $"{strategyResultViewModel.RohrnetzinhaltZirkulierendInProzent:0} %");
        return button;
    }

    private static DashboardButton GetRohrnetzinhaltAusgetauschtButton(StrategyResultViewModel strategyResultViewModel)
    {
        var button = GetDashboardButton(
            string.Format(Resources.DashboardItem_ExchangedPipeNetworkContent,
                VolumenLtrGlobalizer.Global.Unit),
            $"{strategyResultViewModel.RohrnetzinhaltAusgetauscht}", "measuring_media_fast_forward_48",
            DashboardButtonStatus.Finished, $"{strategyResultViewModel.RohrnetzinhaltAusgetauschtInProzent:0} %");
        return button;
    }

    private static DashboardButton GetRohrnetzinhaltNichtAusgetauschtButton(
        StrategyResultViewModel strategyResultViewModel)
    {
        var button = GetDashboardButton(
            string.Format(Resources.DashboardItem_UnexchangedPipeNetworkContent,
                VolumenLtrGlobalizer.Global.Unit),
            $"{strategyResultViewModel.RohrnetzinhaltNichtAusgetauscht}", "measuring_media_stop_48",
            DashboardButtonStatus.Finished, $"{strategyResultViewModel.RohrnetzinhaltNichtAusgetauschtInProzent:0} %");
        return button;
    }

    private static PieItem GetRohrnetzinhaltZirkulierendPieChartItem(StrategyResultViewModel strategyResultViewModel,
        IStrategyResult stragegyResult)
    {
        // The segment value is RohrnetzinhaltZirkulierend's GetDoubleValue of the result's
        // CirculatingPipeNetworkContent. The colour is looked up by the same PieItemType as the
        // segment.
        var pieChartValue =
            strategyResultViewModel.RohrnetzinhaltZirkulierend.GetDoubleValue(stragegyResult
                .CirculatingPipeNetworkContent);
        var pieChartItem = new PieItem(PieItemType.Zirkulierend,
            LorrivanWaterexchangeColors.Map[PieItemType.Zirkulierend],
            pieChartValue);
        return pieChartItem;
    }

    private static PieItem GetRohrnetzinhaltAusgetauschtPieChartItem(StrategyResultViewModel strategyResultViewModel,
        IStrategyResult stragegyResult)
    {
        // Follows the same pattern, pairing RohrnetzinhaltAusgetauscht with
        // ReplacedPipeNetworkContent.
        var pieChartValue = strategyResultViewModel.RohrnetzinhaltAusgetauscht.GetDoubleValue(stragegyResult
            .ReplacedPipeNetworkContent);
        var pieChartItem = new PieItem(PieItemType.Ausgetauscht, LorrivanWaterexchangeColors.Map[PieItemType.Ausgetauscht],
            pieChartValue);
        return pieChartItem;
    }

    private static PieItem GetRohrnetzinhaltNichtAusgetauschtPieChartItem(
        StrategyResultViewModel strategyResultViewModel, IStrategyResult stragegyResult)
    {
        // Follows the same pattern, pairing RohrnetzinhaltNichtAusgetauscht with
        // UnchangedPipeNetworkContent.
        var pieChartValue =
            strategyResultViewModel.RohrnetzinhaltNichtAusgetauscht.GetDoubleValue(stragegyResult
                .UnchangedPipeNetworkContent);
        var pieChartItem = new PieItem(PieItemType.NichtAusgetauscht,
            LorrivanWaterexchangeColors.Map[PieItemType.NichtAusgetauscht],
            pieChartValue);
        return pieChartItem;
    }

    /// <summary>
    /// Shared tile builder: textTopLeft is the caption, textLine1 the main value and textLine2 an
    /// optional second line. It passes null for the two other DashboardButton arguments.
    /// </summary>
    private static DashboardButton GetDashboardButton(string textTopLeft,
        string textLine1, string bitmapName, DashboardButtonStatus dashboardButtonStatus,
        string? textLine2 = null)
    {
        // Pack URI into the assembly containing SimulationDashboardControl; for example,
        // "measuring_cup_48" resolves to Images/measuring_cup_48.png there, so each icon must
        // exist under exactly that name.
        var uri =
            new Uri(
                "pack://application:,,,/" + typeof(SimulationDashboardControl).Assembly.FullName +
                ";component/Images/" + bitmapName + ".png", UriKind.RelativeOrAbsolute);
        // A new image is created per call, so each button gets its own BitmapImage.
        var bitmapImage = new BitmapImage(uri);
        var button = new DashboardButton(textTopLeft, bitmapImage, dashboardButtonStatus, null, textLine1,
            textLine2, null);
        return button;
    }
}
