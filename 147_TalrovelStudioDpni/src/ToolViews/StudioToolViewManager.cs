/*
 * Creates and drives the DPNI tool views. A static table assigns each DPNI ControlId a docking
 * location, and the constructor builds one DpniToolViewTemplate per entry, names it by the id and
 * registers it with the shared ToolViewManager. CreateView finds those registered templates again
 * by the same id, and the Views entries pair each template with its control container. Show, hide,
 * visibility and update requests act only on ids present in Views and otherwise do nothing or
 * report false. ShowControl shows a view and then refreshes its content through UpdateView.
 */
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

        /// <summary>
        /// Kept so that CreateView can look up the templates registered with this manager in the
        /// constructor.
        /// </summary>
        private readonly ToolViewManager _toolViewManager;

        /// <summary>
        /// Every id to be offered as a DPNI tool view must appear here; the collection initializer
        /// calls Add, so a key equal to one already present throws while the type is initialized.
        /// Example: RoomBasedDrawing is docked at ToolBottom.
        /// </summary>
        private static readonly Dictionary<ControlId, ViewDockingLocation> ViewMapping =
               new Dictionary<ControlId, ViewDockingLocation>
               {
                    { DpniBaseControls.MessageView, ViewDockingLocation.ToolBottom },
                    { DpniBaseControls.Analyses, ViewDockingLocation.ToolTop },
                    { DpniBaseControls.CharacteristicLine, ViewDockingLocation.ToolBottom },
                    { DpniBaseControls.ComponentProperties, ViewDockingLocation.ToolLeft },
                    { DpniBaseControls.FlowpathData, ViewDockingLocation.ToolRight },
                    { DpniBaseControls.FlowpathTable, ViewDockingLocation.ToolBottom },
                    { DpniBaseControls.NominalDiameterDistribution, ViewDockingLocation.ToolRight },
                    { DpniBaseControls.ProductInformation, ViewDockingLocation.ToolLeft },
                    { DpniBaseControls.SectionComponents, ViewDockingLocation.Floating },
                    { DpniBaseControls.SectionProperties, ViewDockingLocation.ToolRight },
                    { DpniBaseControls.SectionTable, ViewDockingLocation.ToolBottom },
                    { DpniHeatingControls.Massflows, ViewDockingLocation.ToolRight },
                    { DpniHeatingControls.SettingList, ViewDockingLocation.ToolLeft },
                    { DpniPotableWaterControls.PotableWaterVolumeFlows, ViewDockingLocation.ToolRight },
                    { DpniPotableWaterControls.TemperatureDiagram, ViewDockingLocation.ToolBottom },
                    { DpniPotableWaterControls.Apparats, ViewDockingLocation.ToolRight },
                    { DpniPotableWaterControls.HygieneCharts, ViewDockingLocation.ToolBottom },
                    { DpniPotableWaterControls.PwcSplitterOverview, ViewDockingLocation.ToolBottom },
                    { DpniPotableWaterControls.PressureLine, ViewDockingLocation.ToolBottom },
                    { DpniPotableWaterControls.StagnationTemperature, ViewDockingLocation.ToolBottom },
                    { DpniPotableWaterControls.SimulationSectionTable, ViewDockingLocation.ToolBottom },
                    { DpniPotableWaterControls.SimulationLogBox, ViewDockingLocation.ToolBottom },
                    { DpniPotableWaterControls.SimulationCirculation, ViewDockingLocation.ToolBottom },
                    { DpniPotableWaterControls.SimulationTemperatureDiagram, ViewDockingLocation.ToolBottom },
                    { DpniPotableWaterControls.SimulationInlinerTemperatureDiagram, ViewDockingLocation.ToolLeft },
                    { DpniPotableWaterControls.SimulationPressureLine, ViewDockingLocation.ToolBottom },
                    { DpniPotableWaterControls.SimulationDashboard, ViewDockingLocation.ToolRight },
                    { DpniPotableWaterControls.SimulationSymbolView, ViewDockingLocation.ToolBottom },
                    { DpniPotableWaterControls.SimulationMeasurePointlView, ViewDockingLocation.ToolLeft },
                    { DpniWasteWaterControls.WwRoofAndCourtAreasManager, ViewDockingLocation.ToolBottom },
                    { DpniWasteWaterControls.WasteWaterVolumeFlows, ViewDockingLocation.ToolRight },
                    { DpniWasteWaterControls.WwFillingLevelDiagram, ViewDockingLocation.ToolRight },
                    { StudioDpniControls.RoomBasedDrawing, ViewDockingLocation.ToolBottom },
                    { StudioDpniControls.Plan3dView, ViewDockingLocation.ToolBottom },
                    { StudioDpniControls.PlanRoofAndCourtAreasManager, ViewDockingLocation.ToolBottom },
                    { StudioDpniControls.BauteilPalette, ViewDockingLocation.ToolRight },
                    { DpniPotableWaterControls.LorrivanSimulationSectionTableControl, ViewDockingLocation.ToolBottom },
                    { DpniPotableWaterControls.LorrivanCirculationSystemControl, ViewDockingLocation.ToolLeft },
                    { DpniPotableWaterControls.LorrivanWaterExtractionEndpointDetailsControl, ViewDockingLocation.ToolLeft },
                    { DpniPotableWaterControls.LorrivanWaterChangeSequencesControl, ViewDockingLocation.ToolRight },
                    { DpniPotableWaterControls.LorrivanTemperatureCurveControl, ViewDockingLocation.ToolBottom },
                    { DpniPotableWaterControls.LorrivanSimulationDashboard, ViewDockingLocation.ToolRight }
               };

        #endregion Fields

        #region Constructors

        /// <summary>
        ///     new StudioToolViewManager
        /// </summary>
        public StudioToolViewManager(ToolViewManager toolViewManager)
        {
            _toolViewManager = toolViewManager;

            // Registers one template per ViewMapping entry with the shared manager as soon as this
            // manager is constructed.
            CreateDpniToolViews(toolViewManager);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// An id without a Views entry counts as not visible rather than throwing.
        /// </summary>
        public override bool GetControlIsVisible(ControlId controlId)
        {
            if (!Views.ContainsKey(controlId))
            {
                return false;
            }
            return Views[controlId].View.IsViewVisible;
        }

        /// <summary>
        /// Unknown ids are ignored; for known ones only the visibility flag is cleared, and the
        /// content stays.
        /// </summary>
        public override void HideControl(ControlId controlId)
        {
            if (Views.ContainsKey(controlId))
            {
                Views[controlId].View.IsViewVisible = false;
            }
        }

        public override void RestoreViewSettings(string perspective)
        {
        }

        /// <summary>
        /// Show comes before UpdateView, so content and IsControlValid are refreshed each time the
        /// view is shown; unknown ids are ignored.
        /// </summary>
        public override void ShowControl(ControlId controlId)
        {
            if (Views.ContainsKey(controlId))
            {
                Views[controlId].View.Show();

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
            // IsControlValid is copied to the view, whose setter drives InternalIsViewVisible; new
            // content is fetched only when the control is valid. Example: a container reporting
            // false leaves the old Content in place and sets the view's internal visibility to
            // false.
            if (Views.ContainsKey(controlId))
            {
                var controlContainer = Views[controlId].ControlContainer;

                var view = Views[controlId].View;
                view.IsControlValid = controlContainer.IsControlValid();

                if (controlContainer.IsControlValid())
                {
                    view.Content = controlContainer.GetControl();
                }
            }
        }

        /// <summary>
        /// The lookup uses ControlId.Id, which CreateDpniToolViews set as ViewName; an unregistered
        /// id or a view of another type gives null through the as-cast.
        /// </summary>
        protected override DpniToolViewTemplate CreateView(IControlContainer controlContainer)
        {
            return _toolViewManager.TryGetView(controlContainer.ControlId.Id) as DpniToolViewTemplate;
        }

        private void CreateDpniToolViews(ToolViewManager toolViewManager)
        {
            foreach (var dockingView in ViewMapping)
            {
                // The template receives this manager so its GetToolViewState can search
                // GetControls for its own container; Header shows the display name.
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
