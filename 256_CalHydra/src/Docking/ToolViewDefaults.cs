/*
 * Maps each known control id to the main-window pane group that receives its tool pane by default,
 * and builds that table once from the window passed to the constructor. The indexer never fails:
 * ids without an entry fall back to the right pane group. RadToolViewManager relies on this both
 * when it creates a pane and when it resets positions. ControlIds and ContainsKey expose only the
 * ids listed explicitly and never the fallback.
 */
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Dpni.Contracts.Ui;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;

namespace CalHydra.Docking
{
    public class ToolViewDefaults
    {
        /// <summary>
        /// Holds the pane group that a pane is added to; the group is fixed at construction and
        /// read through PaneGroup.
        /// </summary>
        public class ViewDefaultItem
        {
            public ViewDefaultItem(RadPaneGroup paneGroup)
            {
                PaneGroup = paneGroup;
            }

            public RadPaneGroup PaneGroup { get; }
        }

        /// <summary>
        /// Returned by the indexer for any id missing from the table. It targets the same right
        /// pane group as the Analyses entry but is a separate instance.
        /// </summary>
        private readonly ViewDefaultItem _default;
        /// <summary>
        /// Lookups depend on ControlId's equality. Because a collection initializer calls Add,
        /// listing the same id twice throws an ArgumentException when the constructor runs.
        /// </summary>
        private readonly Dictionary<ControlId, ViewDefaultItem> _defaultDockingBehavior;

        /// <summary>
        /// The window's pane groups are read only once, here. If one of them is null at this point,
        /// its entries hold null and adding a pane to that group fails later.
        /// </summary>
        public ToolViewDefaults(MainWindow mainWindow)
        {
            _default = new ViewDefaultItem(mainWindow.RightPane);
            _defaultDockingBehavior = new Dictionary<ControlId, ViewDefaultItem>
            {
                {DpniBaseControls.MessageView, new ViewDefaultItem(mainWindow.BottomPane)},

                {DpniBaseControls.Analyses, new ViewDefaultItem(mainWindow.RightPane)},
                {DpniBaseControls.CharacteristicLine, new ViewDefaultItem(mainWindow.BottomPane)},

                {DpniBaseControls.ComponentProperties, new ViewDefaultItem(mainWindow.LeftBottomPane)},
                {DpniBaseControls.FlowpathData, new ViewDefaultItem(mainWindow.LeftPane)},
                {DpniBaseControls.FlowpathTable, new ViewDefaultItem(mainWindow.BottomPane)},
                {DpniBaseControls.NominalDiameterDistribution, new ViewDefaultItem(mainWindow.LeftPane)},
                {DpniBaseControls.ProductInformation, new ViewDefaultItem(mainWindow.LeftBottomPane)},

                {DpniBaseControls.SectionComponents, new ViewDefaultItem(mainWindow.RightBottomPane)},
                {DpniBaseControls.SectionProperties, new ViewDefaultItem(mainWindow.LeftPane)},
                {DpniBaseControls.SectionTable, new ViewDefaultItem(mainWindow.BottomPane)},

                {DpniHeatingControls.Massflows, new ViewDefaultItem(mainWindow.LeftPane)},
                {DpniHeatingControls.SettingList, new ViewDefaultItem(mainWindow.LeftPane)},
                
                {DpniPotableWaterControls.PotableWaterVolumeFlows, new ViewDefaultItem(mainWindow.LeftPane)},
                {DpniPotableWaterControls.TemperatureDiagram, new ViewDefaultItem(mainWindow.BottomPane)},
                {DpniPotableWaterControls.Apparats, new ViewDefaultItem(mainWindow.LeftPane)},
                {DpniPotableWaterControls.HygieneCharts, new ViewDefaultItem(mainWindow.BottomPane)},
                {DpniPotableWaterControls.PwcSplitterOverview, new ViewDefaultItem(mainWindow.BottomPane)},
                {DpniPotableWaterControls.PressureLine, new ViewDefaultItem(mainWindow.BottomPane)},
                {DpniPotableWaterControls.StagnationTemperature, new ViewDefaultItem(mainWindow.BottomPane)},
                {DpniPotableWaterControls.SimulationSectionTable, new ViewDefaultItem(mainWindow.BottomPane)},
                {DpniPotableWaterControls.SimulationLogBox, new ViewDefaultItem(mainWindow.BottomPane)},
                {DpniPotableWaterControls.SimulationCirculation, new ViewDefaultItem(mainWindow.BottomPane)},
                {DpniPotableWaterControls.SimulationTemperatureDiagram, new ViewDefaultItem(mainWindow.BottomPane)},
                {DpniPotableWaterControls.SimulationInlinerTemperatureDiagram, new ViewDefaultItem(mainWindow.LeftTopPane)},
                {DpniPotableWaterControls.SimulationPressureLine, new ViewDefaultItem(mainWindow.BottomPane)},
                {DpniPotableWaterControls.SimulationDashboard, new ViewDefaultItem(mainWindow.LeftPane)},
                {DpniPotableWaterControls.SimulationSymbolView, new ViewDefaultItem(mainWindow.BottomPane)},
                {DpniPotableWaterControls.SimulationMeasurePointlView, new ViewDefaultItem(mainWindow.RightBottomPane)},

                {DpniWasteWaterControls.WwRoofAndCourtAreasManager,new ViewDefaultItem(mainWindow.BottomPane)},
                {DpniWasteWaterControls.WasteWaterVolumeFlows, new ViewDefaultItem(mainWindow.LeftPane)},
                {DpniWasteWaterControls.WwFillingLevelDiagram, new ViewDefaultItem(mainWindow.LeftPane)},

                {DpniPotableWaterControls.LorrivanSimulationSectionTableControl, new ViewDefaultItem(mainWindow.BottomPane)},
                {DpniPotableWaterControls.LorrivanCirculationSystemControl, new ViewDefaultItem(mainWindow.LeftPane)},
                {DpniPotableWaterControls.LorrivanWaterChangeSequencesControl, new ViewDefaultItem(mainWindow.LeftPane)},
                {DpniPotableWaterControls.LorrivanWaterExtractionEndpointDetailsControl, new ViewDefaultItem(mainWindow.LeftPane)},
                {DpniPotableWaterControls.LorrivanTemperatureCurveControl, new ViewDefaultItem(mainWindow.BottomPane)},
            };
        }

        /// <summary>
        /// Builds a new array on each access, so callers get a copy of the key list they can change
        /// freely; the order follows dictionary enumeration.
        /// </summary>
        public ControlId[] ControlIds => _defaultDockingBehavior.Keys.ToArray();

        /// <summary>
        /// Example: SectionTable returns the BottomPane item, while an id missing from the table
        /// returns _default, the RightPane item, instead of throwing KeyNotFoundException.
        /// </summary>
        public ViewDefaultItem this[ControlId controlId]
        {
            get
            {
                if (!_defaultDockingBehavior.ContainsKey(controlId))
                {
                    return _default;
                }

                return _defaultDockingBehavior[controlId];
            }
        }

        /// <summary>
        /// Lets callers tell an explicit default from the fallback, since the indexer returns a
        /// value for every id.
        /// </summary>
        public bool ContainsKey(ControlId controlId)
        {
            return _defaultDockingBehavior.ContainsKey(controlId);
        }
    }
}
