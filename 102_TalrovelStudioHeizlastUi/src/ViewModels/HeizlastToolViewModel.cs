/*
 * Backs the heating and cooling load tool window for one CAD document. The constructor makes sure
 * the trade has an active medium, takes the trade view model from the document's container and
 * subscribes to perspective changes for that document. When the perspective changes, it activates
 * the step button bound to the new perspective and clears the undo stack. It passes material
 * configuration calls through to the document's building-services toolbar view model, and relays
 * that toolbar's default-configuration request as its own InitDefaultConfigurations event. Refresh
 * re-applies the medium check and forces the active panel to reload its perspective.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Installation;
using Talrovel.Common.WPF.Annotations;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.ExtensionMethods;
using Talrovel.Studio.UI.WPF.ViewModels;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Heizlast.Ui.ViewModels
{
	public class HeizlastToolViewModel : INotifyPropertyChanged
	{
		private readonly ICadDocument _cadDocument;

		private GewerkViewModel _selectedGewerkViewModel;

		public HeizlastToolViewModel(ICommandInterpreter commandInterpreter,
			CommandHelpViewModel commandHelpViewModel,
			IActiveDocumentEventAggregator activeDocumentEventAggregator,
			ICadDocument cadDocument)
		{
			_cadDocument = cadDocument;

			CommandInterpreter = commandInterpreter;
			CommandHelpViewModel = commandHelpViewModel;

			// A medium of None is replaced by the trade's default before the trade view model is
			// resolved.
			if (Gewerk.HeizUndKühlLast.ActiveMedium == Medium.Unspecified)
			{
				Gewerk.HeizUndKühlLast.ActiveMedium = Gewerk.HeizUndKühlLast.DefaultMedium;
			}
			
			// The trade view model comes from the document's container, so every resolve within
			// one document shares the same instance.
			SelectedGewerkViewModel = cadDocument.EngineDocument.UnityContainer.Resolve<HeizUndKühllastGewerkViewModel>();

			// If no medium is active yet, the active medium is set to the first entry of Medien.
			// If Medien is empty, FirstOrDefault returns the type's default value.
			if (Gewerk.HeizUndKühlLast.ActiveMedium == Medium.Unspecified)
			{
				Gewerk.HeizUndKühlLast.ActiveMedium = Gewerk.HeizUndKühlLast.Medien.FirstOrDefault();
			}
			// The subscription is tied to this document's engine document, so perspective changes
			// in other documents do not reach this handler.
			activeDocumentEventAggregator.Subscribe<Engine.Perspectives.PerspectiveChangedEvent>(OnPerspectiveChanged, cadDocument.EngineDocument);
		}


        /// <summary>
        /// Raised whenever the toolbar asks for default material configurations, so the view can
        /// pass the request on.
        /// </summary>
        public event EventHandler<MaterialConfigurationEventArgs> InitDefaultConfigurations;
        public CommandHelpViewModel CommandHelpViewModel { get; set; }

		public ICommandInterpreter CommandInterpreter { get; set; }

		public IDrawingInfo DrawingInfo => _cadDocument.EngineDocument.DrawingInfo;

		/// <summary>
		/// The medium check runs before the refresh, because RefreshActivePanel forces the active
		/// panel's perspective to be activated again.
		/// </summary>
		public void Refresh()
		{
			OnActivateGewerkInSelectionViewModel();
			SelectedGewerkViewModel.RefreshActivePanel();
		}

		private void OnActivateGewerkInSelectionViewModel()
		{
			if (Gewerk.HeizUndKühlLast.ActiveMedium == Medium.Unspecified)
			{
				Gewerk.HeizUndKühlLast.ActiveMedium = Gewerk.HeizUndKühlLast.DefaultMedium;
			}
			SelectedGewerkViewModel = _selectedGewerkViewModel;
		}

		public GewerkViewModel SelectedGewerkViewModel
		{
			get => _selectedGewerkViewModel;
			set
			{
				// A reference-equal assignment returns early and raises no PropertyChanged.
				if (_selectedGewerkViewModel == value)
				{
					return;
				}
				_selectedGewerkViewModel = value;
				OnPropertyChanged();
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;
		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		private void OnPerspectiveChanged(Engine.Perspectives.PerspectiveChangedEvent perspectiveChangedEvent)
		{
			// Both the Heizlast and the Heizflächen panels use the HeizlastZeichnenPerspective id.
			// FirstOrDefault therefore returns the first of them in Panels: Heizlast when the
			// drawing has symbols, and Heizflächen otherwise.
			var panelToActivate = SelectedGewerkViewModel.Panels.FirstOrDefault(p => p.PerspektiveId ==
				perspectiveChangedEvent.NewPerspektive.Id);
			// fügt es hinzu, wenn es die Taste gibt
			if (panelToActivate != null)
			{
				// The toolbar is offered a new-document setup only when a matching panel exists.
				// Its default-configuration callback is relayed through InitDefaultConfigurations.
				_cadDocument.GetHaustechnikToolbarViewModel().TryInitializeNewDocument( Htvm_InitDefaultConfigurations);
				// Assigning the panel through the property calls ActivatePanel with forceRefresh
				// false and activatePerspective true.
				SelectedGewerkViewModel.ActivePanel = panelToActivate;
			}
			// The undo stack is cleared on every perspective change, including changes to
			// perspectives that have no step button here.
			_cadDocument.ClearUndoStack();
		}

		private void Htvm_InitDefaultConfigurations(object sender, MaterialConfigurationEventArgs args)
		{
            InitDefaultConfigurations?.Invoke(sender, args);
		}
		
		/// <summary>
		/// These members only pass the call to the toolbar view model, which is fetched anew from
		/// the CAD document on each call.
		/// </summary>
		public void SetDefaultMaterialConfigurations(MaterialConfigurationEventArgs args)
		{
			_cadDocument.GetHaustechnikToolbarViewModel().SetDefaultMaterialConfigurations(args);
			
		}
		
		public void SelectMaterialConfiguration()
		{
			_cadDocument.GetHaustechnikToolbarViewModel().SelectMaterialConfiguration();
		}

		public MaterialConfiguration GetCurrentConfiguration()
		{
			return _cadDocument.GetHaustechnikToolbarViewModel().GetCurrentConfiguration();
		}
	}
}
