/*
 * Base class for a trade's set of step buttons. It tracks the active panel and switches the CAD
 * perspective to match it. ActivatePanel stores the panel, asks the perspective controller to
 * switch, either forced or normally, and then raises PropertyChanged. Replacing Panels selects the
 * first panel without switching the perspective.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.Heizlast.Ui.ViewModels
{
	/// <summary>
	///  Basisklasse für ein Gewerkviewmodel. Eine Gewerkviewmodel enthält mehrere Panels.
	/// </summary>
	public abstract class GewerkViewModel : ViewModelBase
	{
		private readonly IPerspectiveController _perspectiveController;

		public Gewerk Gewerk { get; set; }
		/// <inheritdoc />
		protected GewerkViewModel(Gewerk gewerk, IPerspectiveController perspectiveController)
		{
			Gewerk = gewerk;

			_perspectiveController = perspectiveController;
		}

		private GewerkPanelViewModel _activePanel;			

		/// <summary>
		/// Ist das aktuell angezeigte Panel.
		/// </summary>
		public GewerkPanelViewModel ActivePanel
		{
			get => _activePanel;
			set
			{
				// Only a different panel is applied. The setter never forces the switch, but it
				// always activates the perspective.
				if (_activePanel != value)
				{
					ActivatePanel(value, false);
				}
			}
		}

		/// <summary>
		/// The perspective is switched before PropertyChanged is raised, so bound views are
		/// notified only after the view has changed.
		/// </summary>
		public void ActivatePanel(GewerkPanelViewModel panelToActivate, bool forceRefresh, bool activatePerspective=true)
		{
			_activePanel = panelToActivate;
			OnActivePanelChanged(forceRefresh, activatePerspective);
			OnPropertyChanged(nameof(ActivePanel));
		}

		public void RefreshActivePanel()
		{
			// Re-activates the current panel with forceRefresh, even when it has not changed.
			ActivatePanel(_activePanel, true);
		}


		private void OnActivePanelChanged(bool forceRefresh, bool activatePerspective)
		{
			// A null panel, or a panel with no PerspektiveId, leaves the perspective unchanged.
			if (_activePanel?.PerspektiveId != null)
			{                
				if (forceRefresh)
				{
					_perspectiveController.ForceActivatePerspective(_activePanel.PerspektiveId);
				}
				else if(activatePerspective)
				{
					_perspectiveController.ActivatePerspective(_activePanel.PerspektiveId);
				}
			}
		}

		private List<GewerkPanelViewModel> _panels;
		/// <summary>
		/// Liste aller Panels des Gewerks.
		/// </summary>
		public List<GewerkPanelViewModel> Panels
		{
			get => _panels;
			set
			{
				_panels = value;
				// An empty list leaves ActivePanel null. Passing activatePerspective false keeps a
				// list rebuild from switching the view.
				ActivatePanel(Panels.FirstOrDefault(), false, false);
				OnPropertyChanged(nameof(Panels));
			}
		}


		public void RefreshProperties()
		{
			// An empty property name tells WPF bindings that every property of this object has
			// changed.
			OnPropertyChanged(string.Empty);
		}
	}
}
