/*
 * Gives each tool control, keyed by ControlId, its own BricsCAD dockable panel. Each panel is
 * created on demand, cached, and placed on a default dock side and stack looked up in a fixed
 * table. Each panel is wrapped in a PanelDecorator, which shows the BricsCAD panel only while both
 * of two flags are true. InternalVisible follows whether the control container reports a valid
 * control, and Visible is the requested show/hide state. ShowControl first runs UpdateView to
 * refresh content and InternalVisible from the container, then sets Visible; HideControl clears
 * only Visible.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Bricscad.Windows;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Dpni.BricsCad.ViewModels;
using Panel = Bricscad.Windows.Panel;

namespace Talrovel.Dpni.BricsCad.Views.ToolPanels
{
	public class
		BricsCadToolViewManager : ToolViewManager<BricsCadToolViewManager.PanelDecorator>
	{
		/// <summary>
		/// Pairs a dock side with the dock stack id that is handed to the DockingTemplate when a
		/// panel is first built.
		/// </summary>
		public class DockingBehavior
		{
			public string Dock { get; }

			public DockingBehavior(DockSides dockSides, string dock)
			{
				DockSides = dockSides;
				Dock = dock;
			}

			public DockSides DockSides { get; }
		}

		/// <summary>
		/// Owns one BricsCAD panel and decides its visibility from two separate flags, so a hide
		/// request and an invalid control can each keep the panel hidden.
		/// </summary>
		public class PanelDecorator
		{
			/// <summary>
			/// Receives the control's view; replacing Content changes what the panel shows without
			/// rebuilding the panel.
			/// </summary>
			private readonly ContentControl _contentControl = new ContentControl();

			private bool _internalVisible;

			private bool _visible;

			public Panel Panel { get; }

			public PanelDecorator(string name, string title, string defaultStackId, DockSides defaulDock)
			{
				var panelDecorator = new Grid
				{
					Background = System.Windows.Media.Brushes.White
				};

				// The content control sits inside a white grid, so the white background fills the
				// panel behind the hosted view.
				panelDecorator.Children.Add(_contentControl);

				Panel = new Panel(
					name,
					new DockingTemplate(defaulDock, defaultStackId, 1),
					panelDecorator,
					true)
				{
					Title = title
				};
			}

			public object Content
			{
				get => _contentControl.Content;
				set => _contentControl.Content = value;
			}

			public bool InternalVisible
			{
				get => _internalVisible;
				set
				{
					_internalVisible = value;
					RefreshPanel();
				}
			}

			public bool Visible
			{
				get => _visible;
				set
				{
					_visible = value;
					RefreshPanel();
				}
			}

			/// <summary>
			/// Example: with Visible true and InternalVisible false, the result is false and the
			/// panel stays hidden. The panel is written only when its state differs, so repeated
			/// refreshes leave it untouched.
			/// </summary>
			private void RefreshPanel()
			{
				var brxPanelVisible = InternalVisible && Visible;
				if (Panel.Visible != brxPanelVisible) Panel.Visible = brxPanelVisible;
			}
		}

		/// <summary>
		/// Caches one decorator per control, so a second CreateView for the same ControlId returns
		/// the existing panel.
		/// </summary>
		private readonly Dictionary<ControlId, PanelDecorator> _panels = new Dictionary<ControlId, PanelDecorator>();
		/// <summary>
		/// Controls missing from this table get DockSides.None and an empty stack id in CreateView.
		/// </summary>
		private readonly Dictionary<ControlId, DockingBehavior> _defaultDockingBehavior;

		public BricsCadToolViewManager()
		{
			var tDock = new DockingBehavior(DockSides.Top, "TDOCK");
			var bDock = new DockingBehavior(DockSides.Bottom, "BDOCK");
			var lDock = new DockingBehavior(DockSides.Left, "LDOCK");
			var talrovelLeft = new DockingBehavior(DockSides.Left, "TALROVEL_LEFT");
			var rDock = new DockingBehavior(DockSides.Right, "RDOCK");

			// Several entries share one DockingBehavior instance, which is harmless because its
			// properties are get-only.
			_defaultDockingBehavior = new Dictionary<ControlId, DockingBehavior>
			{
				//Base
				{DpniBaseControls.MessageView, bDock},
				{DpniBaseControls.Analyses, rDock},
				{DpniBaseControls.CharacteristicLine, bDock},
				{DpniBaseControls.ComponentProperties, talrovelLeft},
				{DpniBaseControls.FlowpathData, lDock},
				{DpniBaseControls.FlowpathTable, bDock},
				{DpniBaseControls.NominalDiameterDistribution, talrovelLeft},
				{DpniBaseControls.ProductInformation, talrovelLeft},
				{DpniBaseControls.SectionComponents, rDock},
				{DpniBaseControls.SectionProperties, lDock},
				{DpniBaseControls.SectionTable, bDock},

				//Heating
				{DpniHeatingControls.Massflows, lDock},
				{DpniHeatingControls.SettingList, lDock},

				//PW
				{DpniPotableWaterControls.PotableWaterVolumeFlows, lDock},
				{DpniPotableWaterControls.TemperatureDiagram, bDock},
				{DpniPotableWaterControls.Apparats, lDock},
				{DpniPotableWaterControls.HygieneCharts, bDock},
				{DpniPotableWaterControls.PwcSplitterOverview, bDock},
				{DpniPotableWaterControls.PressureLine, bDock},
				{DpniPotableWaterControls.StagnationTemperature, bDock},
				{DpniPotableWaterControls.SimulationSectionTable, bDock},
				{DpniPotableWaterControls.SimulationLogBox, bDock},
				{DpniPotableWaterControls.SimulationCirculation, bDock},
				{DpniPotableWaterControls.SimulationTemperatureDiagram, bDock},
				{DpniPotableWaterControls.SimulationInlinerTemperatureDiagram, bDock},
				{DpniPotableWaterControls.SimulationPressureLine, bDock},
				{DpniPotableWaterControls.SimulationFlushing, bDock},
				{DpniPotableWaterControls.SimulationFlushingProtocol, lDock},
				{DpniPotableWaterControls.SimulationDashboard, lDock},
				{DpniPotableWaterControls.SimulationSymbolView, lDock},
				{DpniPotableWaterControls.SimulationMeasurePointlView,rDock},
				
				//WW
				{DpniWasteWaterControls.WwRoofAndCourtAreasManager, bDock},
				{DpniWasteWaterControls.WasteWaterVolumeFlows, lDock},
				{DpniWasteWaterControls.WwFillingLevelDiagram, talrovelLeft},
				//Bricscad
				{BricsCadDpniControls.RoomBasedDrawing, bDock},
				{BricsCadDpniControls.Plan3dView, bDock},
				{BricsCadDpniControls.PlanRoofAndCourtAreasManager, bDock},
				{BricsCadDpniControls.BauteilPalette,lDock},
			};
		}

		/// <summary>
		/// Unknown controls report false instead of failing, and the check reads the real panel
		/// state, which is false whenever either decorator flag is off.
		/// </summary>
		public override bool GetControlIsVisible(ControlId controlId)
		{
			return Views.TryGetValue(controlId, out var panel) && panel.View.Panel.Visible;
		}

		/// <summary>
		/// Clears only the requested flag; content and InternalVisible are kept, so a later
		/// ShowControl can show the panel again.
		/// </summary>
		public override void HideControl(ControlId controlId)
		{
			Views[controlId].View.Visible = false;
		}

		public bool IsControlAvailable(ControlId controlId)
		{
			return Views.ContainsKey(controlId);
		}

		public override void ShowControl(ControlId controlId)
		{
			// Runs first so that content and InternalVisible are current before the panel is asked
			// to appear.
			UpdateView(controlId);

			if (!Views.TryGetValue(controlId, out var panel))
				return;

			var controlContainer = panel.ControlContainer;
			var view = Views[controlId].View;
			// An invalid control also leaves Visible false, so the panel stays hidden even after
			// the control becomes valid, until ShowControl runs again.
			var visible = controlContainer.IsControlValid();

			view.Visible = visible;
		}

		public override void UpdateView(ControlId controlId)
		{
			if (!Views.TryGetValue(controlId, out var panel))
			{
				return;
			}

			var controlContainer = panel.ControlContainer;
			var view = Views[controlId].View;
			var visible = controlContainer.IsControlValid();

			// When the container is not valid, content is cleared to null and InternalVisible is
			// set false, which hides the panel whatever Visible says.
			view.Content = visible ? controlContainer.GetControl() : null;
			view.InternalVisible = visible;
		}

		protected override PanelDecorator CreateView(IControlContainer controlContainer)
		{
			// The cache lookup comes before the Add below, so the Add never meets a duplicate key.
			if (_panels.TryGetValue(controlContainer.ControlId, out var panel))
				return panel;

			var defaultDocking = _defaultDockingBehavior.TryGetValue(
				                     controlContainer.ControlId,
				                     out var viewSide)
				                     ? viewSide
				                     : new DockingBehavior(DockSides.None, string.Empty);

			// The control's Id becomes the panel name and its DisplayName becomes the title.
			var panelDecorator = new PanelDecorator(
				controlContainer.ControlId.Id,
				controlContainer.ControlId.DisplayName,
				defaultDocking.Dock,
				defaultDocking.DockSides);

			_panels.Add(controlContainer.ControlId, panelDecorator);

			return panelDecorator;
		}
	}
}
