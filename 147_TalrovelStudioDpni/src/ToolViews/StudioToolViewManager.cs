using System.Collections.Generic;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Studio.UI.WPF.Views;

namespace Talrovel.Studio.Dpni.ToolViews
{
    /// <summary>
    ///     Verwaltung aller Dpni-spezifischen Tool-Views.
    /// </summary>
    public class StudioToolViewManager : ToolViewManager<DpniToolViewTemplate>
    {
        #region Fields

        private readonly ToolViewManager _toolViewManager;

        /// <summary>
        /// Sets the docking position of every tool view. A control missing here gets no view, and
        /// the show, hide and update calls below ignore its id.
        /// </summary>
        private static readonly Dictionary<ControlId, ViewDockingLocation> ViewMapping =
               new Dictionary<ControlId, ViewDockingLocation>
               {
                    { DpniBaseControls.MessageView, ViewDockingLocation.DockedBottom },
                    { DpniBaseControls.Analyses, ViewDockingLocation.DockedTop },
                    { DpniBaseControls.CharacteristicLine, ViewDockingLocation.DockedBottom },
                    { DpniBaseControls.ComponentProperties, ViewDockingLocation.DockedLeft },
                    { DpniBaseControls.FlowpathData, ViewDockingLocation.DockedRight },
                    { DpniBaseControls.FlowpathTable, ViewDockingLocation.DockedBottom },
                    { DpniBaseControls.NominalDiameterDistribution, ViewDockingLocation.DockedRight },
                    { DpniBaseControls.ProductInformation, ViewDockingLocation.DockedLeft },
                    { DpniBaseControls.SectionComponents, ViewDockingLocation.Flyout },
                    { DpniBaseControls.SectionProperties, ViewDockingLocation.DockedRight },
                    { DpniBaseControls.SectionTable, ViewDockingLocation.DockedBottom },
                    { DpniHeatingControls.Massflows, ViewDockingLocation.DockedRight },
                    { DpniHeatingControls.SettingList, ViewDockingLocation.DockedLeft },
                    { DpniPotableWaterControls.PotableWaterVolumeFlows, ViewDockingLocation.DockedRight },
                    { DpniPotableWaterControls.TemperatureDiagram, ViewDockingLocation.DockedBottom },
                    { DpniPotableWaterControls.Apparats, ViewDockingLocation.DockedRight },
                    { DpniPotableWaterControls.HygieneCharts, ViewDockingLocation.DockedBottom },
                    { DpniPotableWaterControls.PwcSplitterOverview, ViewDockingLocation.DockedBottom },
                    { DpniPotableWaterControls.PressureLine, ViewDockingLocation.DockedBottom },
                    { DpniPotableWaterControls.StagnationTemperature, ViewDockingLocation.DockedBottom },
                    { DpniPotableWaterControls.SimulationSectionTable, ViewDockingLocation.DockedBottom },
                    { DpniPotableWaterControls.SimulationLogBox, ViewDockingLocation.DockedBottom },
                    { DpniPotableWaterControls.SimulationCirculation, ViewDockingLocation.DockedBottom },
                    { DpniPotableWaterControls.SimulationTemperatureDiagram, ViewDockingLocation.DockedBottom },
                    { DpniPotableWaterControls.SimulationInlinerTemperatureDiagram, ViewDockingLocation.DockedLeft },
                    { DpniPotableWaterControls.SimulationPressureLine, ViewDockingLocation.DockedBottom },
                    { DpniPotableWaterControls.SimulationDashboard, ViewDockingLocation.DockedRight },
                    { DpniPotableWaterControls.SimulationSymbolView, ViewDockingLocation.DockedBottom },
                    { DpniPotableWaterControls.SimulationMeasurePointlView, ViewDockingLocation.DockedLeft },
                    { DpniWasteWaterControls.WwRoofAndCourtAreasManager, ViewDockingLocation.DockedBottom },
                    { DpniWasteWaterControls.WasteWaterVolumeFlows, ViewDockingLocation.DockedRight },
                    { DpniWasteWaterControls.WwFillingLevelDiagram, ViewDockingLocation.DockedRight },
                    { StudioDpniControls.RoomBasedDrawing, ViewDockingLocation.DockedBottom },
                    { StudioDpniControls.Plan3dView, ViewDockingLocation.DockedBottom },
                    { StudioDpniControls.PlanRoofAndCourtAreasManager, ViewDockingLocation.DockedBottom },
                    { StudioDpniControls.BauteilPalette, ViewDockingLocation.DockedRight },
                    { DpniPotableWaterControls.LorrivanSimulationSectionTableControl, ViewDockingLocation.DockedBottom },
                    { DpniPotableWaterControls.LorrivanCirculationSystemControl, ViewDockingLocation.DockedLeft },
                    { DpniPotableWaterControls.LorrivanWaterExtractionEndpointDetailsControl, ViewDockingLocation.DockedLeft },
                    { DpniPotableWaterControls.LorrivanWaterChangeSequencesControl, ViewDockingLocation.DockedRight },
                    { DpniPotableWaterControls.LorrivanTemperatureCurveControl, ViewDockingLocation.DockedBottom },
                    { DpniPotableWaterControls.LorrivanSimulationDashboard, ViewDockingLocation.DockedRight }
               };

        #endregion Fields

        #region Constructors

        /// <summary>
        ///     new StudioToolViewManager
        /// </summary>
        public StudioToolViewManager(ToolViewManager toolViewManager)
        {
            _toolViewManager = toolViewManager;

            // Views are registered with the host tool view manager during construction, so
            // CreateView can find them later by id.
            CreateDpniToolViews(toolViewManager);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// An unknown control id counts as not visible and does not throw.
        /// </summary>
        public override bool GetControlIsVisible(ControlId controlId)
        {
            if (!Views.ContainsKey(controlId))
            {
                return false;
            }
            return Views[controlId].View.IsViewVisible;
        }

        public override void HideControl(ControlId controlId)
        {
            if (Views.ContainsKey(controlId))
            {
                Views[controlId].View.IsViewVisible = false;
            }
        }

        /// <summary>
        /// Deliberately empty: view layout is not saved or restored per perspective here.
        /// </summary>
        public override void RestoreViewSettings(string perspective)
        {
        }

        public override void ShowControl(ControlId controlId)
        {
            if (Views.ContainsKey(controlId))
            {
                Views[controlId].View.Show();

                // Refreshes validity and content straight after showing, so the view never shows
                // stale content.
                UpdateView(controlId);
            }
        }

        public override void StoreViewSettings(string perspective)
        {
        }

        /// <summary>
        ///     Aktualisiert die View des Steuerelements anhand von Inhalt und den Sichtbarkeitsdetails der IsControlValid-Eigenschaft.
        /// </summary>
        public override void UpdateView(ControlId controlId)
        {
            if (Views.ContainsKey(controlId))
            {
                var controlContainer = Views[controlId].ControlContainer;

                var view = Views[controlId].View;
                // Validity drives the view's visibility through IsControlValid. Content is
                // replaced only when the control is valid, so an invalid control keeps its old
                // content, now hidden.
                view.IsControlValid = controlContainer.IsControlValid();

                if (controlContainer.IsControlValid())
                {
                    view.Content = controlContainer.GetControl();
                }
            }
        }

        /// <summary>
        /// Does not create a new view; it returns the template registered under the same id, or
        /// null if that view is missing or of another type.
        /// </summary>
        protected override DpniToolViewTemplate CreateView(IControlContainer controlContainer)
        {
            return _toolViewManager.TryGetView(controlContainer.ControlId.Id) as DpniToolViewTemplate;
        }

        private void CreateDpniToolViews(ToolViewManager toolViewManager)
        {
            foreach (var dockingView in ViewMapping)
            {
                // The view id and header come from the ControlId, and the view holds this manager
                // so it can work out its own perspective state.
                var dpniToolView = new DpniToolViewTemplate(dockingView.Value, dockingView.Key,this)
                {
                    ViewName = dockingView.Key.Id,
                    Header = dockingView.Key.DisplayName
                };
                
                toolViewManager.RegisterToolView(dpniToolView);
            }
        }

        #endregion Methods
    }
}
