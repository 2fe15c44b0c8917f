/*
 * Ties a DPNI calculation object to a set of WPF views. The constructor subscribes to the
 * calculation's result, section-model, project-state, network and material-configuration events
 * and copies their data into the shared InternalSelection, which most views use as their
 * DataContext. Views are registered by id in _dpniControls with a factory and a validity check.
 * GetControl fetches them, ShowControl hosts them in reusable tool windows, and ShowControlModal
 * hosts them in a one-off modal window. Edits reported by the two property grids go through
 * HandleBauteilPropertyChanged or HandleTeilstreckenPropertyChanged, which notify the calculation,
 * refresh the entity data view, request a calculation or evaluation, and can refresh the other
 * grid through private events. Derived classes supply dependencies, dialogs, reports and quick
 * fixes through the abstract members.
 */
using Talrovel.Api.Upw;
using Talrovel.Core.CadCtrl;
using Talrovel.Common.Installation;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.QuickFixes;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.ViewManagement;
using Talrovel.Common.WpfTelerik.Controls.Messages.Views;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Ui.Implementation.Controls;
using Talrovel.Core.Dpni.Ui.Implementation.Selections;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Strömungsteiler;
using Talrovel.Core.Hydraulic.UI.Common.Events;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Analyse;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Diagramme;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Common.Views.Analyse;
using Talrovel.Core.Hydraulic.UI.Common.Views.Controls.FließwegDatenBlatt;
using Talrovel.Core.Hydraulic.UI.Common.Views.Diagramme;
using Talrovel.Core.Hydraulic.UI.Common.Views.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Common.Views.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Common.Views.NetworkExplorer;
using Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Hydraulic.UI.Common.Views.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.Views.TeilstreckenTabelle;
using Talrovel.Core.Material.Views.Controls;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Core.ProjectAndApplicationData.UI.Views.MaterialSelection;
using Talrovel.Lorrivan.Simulation.Reporting;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Printing.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using BauteilEigenschaftenDependencies = Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Bauteile.BauteilEigenschaftenDependencies;
using Level = Talrovel.Messages.Contracts.MessageLevel;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared
{
	public abstract class DpniUiBase : IDpniUi
	{
		/// <summary>
		/// Static, so one provider is shared by every instance; it is created on the first read of
		/// MessageGroupProvider.
		/// </summary>
		private static IMessageGroupProvider _messageGroupProvider;

		/// <summary>
		/// Shared state for all views: most controls bind to its properties, and the Dpni event
		/// handlers below write the current result, section model and up-to-date flag into it.
		/// </summary>
		protected internal readonly Selection InternalSelection = new Selection();
		/// <summary>
		/// Maps each control id to its factory and validity check; filled first by CreateControls
		/// and later by RegisterControl.
		/// </summary>
		private readonly Dictionary<ControlId, DpniControlInformation> _dpniControls = new Dictionary<ControlId, DpniControlInformation>();
		/// <summary>
		/// Wrapped in Lazy, so the ArtikelSelection over InternalSelection is built only on the
		/// first Value access, which happens in CreateDatanormArtikelViewer.
		/// </summary>
		private readonly Lazy<ArtikelSelection> _artikelSelection;
		private readonly RaumRepository _raumRepository = new RaumRepository();
		/// <summary>
		/// Tool windows created by ShowControl; they are hidden rather than closed, so each window
		/// and its control stay in this list for reuse.
		/// </summary>
		private readonly List<Window> _windows = new List<Window>();
		/// <summary>
		/// Read by CreateControls to decide whether the message view is registered at all, and by
		/// CheckShowMessagesControl; DpniOnProjectStateChanged lowers it temporarily.
		/// </summary>
		private bool _activateInternalMessageView;
		private readonly AssortmentId _assortmentId;
		private readonly Action<AnalyticalResult> _createAnalyseLegend;
		private AnalyseViewModel _analyseViewModel; // RefreshAnalyseViewModel soll aufgerufen werden wenn das Ergebnis oder der Zustand des PaP geändert wird.
		private readonly IEnumerable<MaterialConfiguration> _availableMaterialConfigurations;
		private NetworkExplorerDialog _networkExplorerDialog;

		/// <summary>
		/// C# runs this once per process before the first instance is built or a static member is
		/// used, so Activate precedes every constructor call.
		/// </summary>
		static DpniUiBase()
		{
			DpniUiActivator.Activate();
		}

		/// <summary>
		/// The order matters: the message-view flag must be assigned before CreateControls reads
		/// it. CreateControls is virtual and runs here, so a derived override executes before the
		/// derived constructor body and cannot rely on fields that body assigns.
		/// </summary>
		protected DpniUiBase(DpniCalculationBase dpniCalculationBase, Action<AnalyticalResult> createAnalyseLegend, Func<IComponentSelectionService> componentSelectionServiceFactory, bool activateInternalMessageView, IEnumerable<MaterialConfiguration> availableMaterialConfigurations, AssortmentId assortmentId)
		{
			_activateInternalMessageView = activateInternalMessageView;
			_availableMaterialConfigurations = availableMaterialConfigurations;
			_assortmentId = assortmentId;

			Dpni = dpniCalculationBase;
			Dpni.MaterialConfigurationNeeded += Dpni_MaterialConfigurationNeeded;

			_createAnalyseLegend = createAnalyseLegend;
			ComponentSelectionServiceFactory = componentSelectionServiceFactory;

			_artikelSelection = new Lazy<ArtikelSelection>(() => new ArtikelSelection(InternalSelection));

			CreateControls(_dpniControls);

			dpniCalculationBase.AuslegungsErgebnisChanged += DpniOnAuslegungsErgebnisChanged;
			dpniCalculationBase.TeilstreckenModellChanged += DpniOnTeilstreckenModellChanged;
			dpniCalculationBase.ProjectStateChanged += DpniOnProjectStateChanged;

			// Installs a progress handler on the calculation for the lifetime of this object.
			dpniCalculationBase.SetProgressHandler(new DpniProgressIndicator(null));

			dpniCalculationBase.NetworkChanged += CalculationBase_NetworkChanged;
			dpniCalculationBase.PipeNetworkCreated += CalculationBase_PipeNetworkCreated;
		}

		protected static IMessageGroupProvider MessageGroupProvider
		{
			// Created on the first access and cached in the static field; later reads return the
			// same instance.
			get { return _messageGroupProvider ?? (_messageGroupProvider = new MessageGroupProvider()); }
		}

		public event EventHandler<ComponentsAccentuationEventArgs> AccentuateComponents;
		public event EventHandler<PrintFileExportedEventArgs> PrintFileExported;
		public event EventHandler RefreshViewStates;
		public event EventHandler<ControlId> WantToShowControl;
		private event EventHandler RefreshBauteilePropertyGrid;
		private event EventHandler RefreshTeilstreckenPropertyGrid;

		public Func<IComponentSelectionService> ComponentSelectionServiceFactory { get; }

		public DpniCalculationBase Dpni { get; }

		IDpni IDpniUi.Dpni
		{
			get { return Dpni; }
		}

		public IRaumRepository RaumRepository
		{
			get { return _raumRepository; }
		}

		public IDpniSelection Selection
		{
			get { return InternalSelection; }
		}

		public abstract IQuickFixFactory CreateIQuickFixFactory();

		public abstract Task<bool> PrintHydraulicReportAsync(string applicationConfigDirectory, string userConfigDirectory, string defaultOptionsDirectory, string tempDirectory, string privateDocumentsDirectory, string applicationVersion, IUserDataRepository userDataRepository, Func<ProjektDeckblatt> getProjektDeckblatt, Func<SeitenLayoutOptionen> getSeitenLayoutOptionen, Func<bool> editProjectData, Func<string, bool> editApplicationData, IntPtr ownerWindowHandle, IEnumerable<PlaneInfo> planeInfos);

		public abstract Task<bool> ExportHydraulicReportAsync(string applicationConfigDirectory, string userConfigDirectory, string defaultOptionsDirectory, string tempDirectory, string privateDocumentsDirectory, string applicationVersion, IUserDataRepository userDataRepository, Func<ProjektDeckblatt> getProjektDeckblatt, Func<SeitenLayoutOptionen> getSeitenLayoutOptionen, Func<bool> editProjectData, Func<string, bool> editApplicationData, IntPtr ownerWindowHandle, IEnumerable<PlaneInfo> planeInfos);

		public abstract Task<bool> ExportLorrivanSimulationReportAsync(string applicationConfigDirectory, string userConfigDirectory, string defaultOptionsDirectory, string tempDirectory, string privateDocumentsDirectory, string applicationVersion, IUserDataRepository userDataRepository, Func<ProjektDeckblatt> getProjektDeckblatt, Func<SeitenLayoutOptionen> getSeitenLayoutOptionen, Func<bool> editProjectData, Func<string, bool> editApplicationData, IntPtr ownerWindowHandle, LorrivanSimulationReportData[] lorrivanSimulationReportDatas);

		public abstract void ResetCachedOptionen();

		public abstract void SelectMaterialConfiguration(MaterialConfiguration materialConfiguration);

		/// <summary>
		/// Brings the message view forward only when the internal message view is active and at
		/// least one message has level Error or above; this relies on the MessageLevel values being
		/// ordered by severity.
		/// </summary>
		public void CheckShowMessagesControl()
		{
			if (_activateInternalMessageView)
			{
				if (Dpni.Messages.Any(m => m.Level >= Level.Error))
				{
					OnWantToShowControl(DpniBaseControls.MessageView);
				}
			}
		}

		/// <summary>
		/// Does nothing when no explorer is open; otherwise closes it and clears the field, so a
		/// later ShowNetworkExplorerDialog builds a new one.
		/// </summary>
		public void CloseNetworkExplorerDialog()
		{
			if (_networkExplorerDialog != null)
			{
				_networkExplorerDialog.Close();
				_networkExplorerDialog = null;
			}
		}

		/// <summary>
		/// Die Methode GetControl liefert die Control zur jeweils aktuellen Instanz.
		/// </summary>
		/// <param name="controlId"></param>
		/// <returns></returns>
		public virtual object GetControl(ControlId controlId)
		{
			// Returns null for any id that was never registered, for example MessageView when the
			// internal message view was off at construction.
			if (_dpniControls.ContainsKey(controlId))
			{
				return _dpniControls[controlId].Control;
			}

			return null;
		}

		/// <summary>
		/// Reports only the ObjectIds of main components that are not generated and have a
		/// non-empty ObjectId. For example, three components where one is generated and one has an
		/// empty ObjectId yield a single handle. Duplicates are not removed here.
		/// </summary>
		public void HandleBauteilPropertyChanged(IEnumerable<IRohrnetzBauteil> bauteile, bool refreshBauteilPropertyGrid, bool requestProjectEvaluation)
		{
			string[] handles = bauteile.Where(b => !b.HauptBauteil.IstGeneriertesBauteil && !string.IsNullOrEmpty(b.HauptBauteil.ObjectId)).Select(b => b.HauptBauteil.ObjectId).ToArray();
			HandleBauteilPropertyChanged(handles, refreshBauteilPropertyGrid, requestProjectEvaluation);
		}

		/// <summary>
		/// Notifies the calculation first, then refreshes the entity data view with the current
		/// selection, then requests exactly one of evaluation or calculation.
		/// </summary>
		public void HandleBauteilPropertyChanged(IEnumerable<string> editedBauteile, bool refreshBauteilPropertyGrid, bool requestProjectEvaluation)
		{
			Dpni.InvokeComponentsChanged(editedBauteile);

			((_dpniControls[DpniBaseControls.EntityData].Control as EntityDataControl))?.Refresh(InternalSelection.SelectedBauteile);

			// The evaluation request replaces the calculation request rather than adding to it;
			// callers that pass false get a full calculation request.
			if (requestProjectEvaluation)
			{
				Dpni.RequestProjectEvaluation();
			}
			else
			{
				Dpni.RequestProjectCalculation();
			}

			// Raises the private event that the component property grid subscribes to when
			// CreateBauteilePropertiesView builds it; before that, nothing listens.
			if (refreshBauteilPropertyGrid)
			{
				RefreshBauteilePropertyGrid?.Invoke(this, EventArgs.Empty);
			}
		}

		public void HandleTeilstreckenPropertyChanged(IEnumerable<Teilstrecke> teilstrecken, bool refreshTeilstreckenPropertyGrid, bool requestProjectEvaluation)
		{
			// Collects the components of all given sections and applies Distinct, so a component
			// shared by two sections is reported once. Unlike the component overload, it uses each
			// component's own ObjectId rather than the main component's.
			string[] bauteile = teilstrecken.SelectMany(ts => ts.Bauteile).Distinct().Where(b => !b.IstGeneriertesBauteil && !string.IsNullOrEmpty(b.ObjectId)).Select(b => b.ObjectId).ToArray();
			Dpni.InvokeComponentsChanged(bauteile);

			(_dpniControls[DpniBaseControls.EntityData].Control as EntityDataControl)?.Refresh(InternalSelection.SelectedBauteile);

			if (requestProjectEvaluation)
			{
				Dpni.RequestProjectEvaluation();
			}
			else
			{
				Dpni.RequestProjectCalculation();
			}

			if (refreshTeilstreckenPropertyGrid)
			{
				RefreshTeilstreckenPropertyGrid?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Die Methode IsControlValid stellt fest, ob eine angliche Control überhaupt verwendet werden kann.
		/// Sie ist z.B. nein für die EntityDataControl wenn der Auslegungszustand nicht der erwartete ist.
		/// </summary>
		/// <param name="controlId"></param>
		/// <returns></returns>
		public virtual bool IsControlValid(ControlId controlId)
		{
			// False for unregistered ids; for registered ids it reports the IsValid of the stored
			// entry, which CreateControls ties to the current project state.
			return _dpniControls.ContainsKey(controlId) && _dpniControls[controlId].IsValid;
		}

		public void OnWantToShowControl(ControlId controlId)
		{
			WantToShowControl?.Invoke(this, controlId);
		}

		/// <summary>
		/// Dictionary.Add throws ArgumentException when the id is already registered, including the
		/// ids added by CreateControls. The factory's result is cast to UIElement, so a factory
		/// returning any other type throws InvalidCastException when the wrapper runs.
		/// </summary>
		public void RegisterControl(ControlId controlId, Func<object> controlFactory, Func<bool> isValidFunction)
		{
			_dpniControls.Add(controlId, new DpniControlInformation(() => (UIElement)controlFactory(), isValidFunction));
		}

		/// <summary>
		/// Die Methode SetParentWindowHandle setzt den HWND des Owners
		/// </summary>
		/// <param name="handle"></param>
		public void SetParentWindowHandle(IntPtr handle)
		{
			// Sets the native owner of the WPF main window, so the tool windows owned by that main
			// window stay above the given host window. This needs Application.Current.MainWindow
			// to be set.
			var windowInteropHelper = new WindowInteropHelper(Application.Current.MainWindow);
			windowInteropHelper.Owner = handle;
		}

		public abstract void ShowDialog(DialogId dialogId);

		public void ShowControl(ControlId controlId)
		{
			var control = GetControl(controlId);

			// Finds the tracked window already hosting this control. SingleOrDefault throws if two
			// tracked windows hold the same content.
			Window dialog = _windows.SingleOrDefault(w => w.Content == control);
			if (dialog == null)
			{
				// The window is created once per control and kept, because its Closing handler
				// only hides it.
				dialog = CreateControlWindows(controlId);
				_windows.Add(dialog);
			}

			if (dialog.Visibility != Visibility.Visible)
			{
				dialog.Show();
			}
			// Activate is called even when the window was already visible, so a repeated request
			// brings it to the front.
			dialog.Activate();
		}

		public void ShowControlModal(ControlId controlId)
		{
			// A new window is built for each modal call and is not tracked in _windows. The
			// control is taken from a tracked window for the duration of the call and handed
			// back afterwards.
			var control = GetControl(controlId);
			Window tracked = _windows.SingleOrDefault(w => w.Content == control);
			if (tracked != null)
			{
				// A WPF element can have only one parent, so the control must be removed from the
				// tracked window before the modal window can take it as content.
				tracked.Content = null;
			}

			Window dialog = CreateControlWindows(controlId);
			try
			{
				dialog.ShowDialog();
			}
			finally
			{
				// Clearing the modal window's content first frees the control, so assigning it
				// back to the tracked window does not fail on a second parent.
				dialog.Content = null;
				if (tracked != null)
				{
					tracked.Content = control;
				}
			}
		}

		/// <summary>
		/// Keeps at most one explorer: an open one is closed before a fresh dialog is built, and
		/// the new one is shown without blocking.
		/// </summary>
		public void ShowNetworkExplorerDialog()
		{
			if (_networkExplorerDialog != null)
			{
				CloseNetworkExplorerDialog();
			}

			NetworkExplorerDialog networkExplorerDialog = CreateNetworkExplorerDialog();

			_networkExplorerDialog = networkExplorerDialog;
			_networkExplorerDialog.Show();
		}

		public abstract void ShowOptionDialog(OptionsDialogPanel optionsDialogPanel = OptionsDialogPanel.Undefined);

		protected abstract IAnalyseRuleRepository CreateAnalyseRuleRepository();

		protected abstract BauteilEigenschaftenDependencies GetBauteileEigenschaftenDependencies();

		protected abstract IKennlinienDependencies GetKennlinienDependencies();

		protected abstract INennweitenVerteilungDependencies GetNennweitenVerteilungDependencies();

		protected abstract IEditorViewModelDependencies GetTeilstreckenEigenschaftenDependencies();

		/// <summary>
		/// Virtual, so derived classes can add further ids; the base entries are added first. Each
		/// validity lambda reads Dpni.ProjectState when it is invoked, not when it is registered.
		/// </summary>
		protected virtual void CreateControls(Dictionary<ControlId, DpniControlInformation> controls)
		{
			controls.Add(DpniBaseControls.ComponentProperties, new DpniControlInformation(CreateBauteilePropertiesView, () => true));
			controls.Add(DpniBaseControls.SectionProperties, new DpniControlInformation(CreateTeilstreckenPropertiesView, () => true));
			// Tables, product data, curves and diameter charts need at least a Calculated project
			// state. Property grids, analyses and messages are always usable. Entity data needs
			// only an initialised network.
			controls.Add(DpniBaseControls.SectionTable, new DpniControlInformation(CreateTeilstreckenView, () => Dpni.ProjectState >= ProjectState.Calculated));
			controls.Add(DpniBaseControls.ProductInformation, new DpniControlInformation(CreateDatanormArtikelViewer, () => Dpni.ProjectState >= ProjectState.Calculated));
			controls.Add(DpniBaseControls.SectionComponents, new DpniControlInformation(CreateTeilstreckenBauteileView, () => Dpni.ProjectState >= ProjectState.Calculated));
			controls.Add(DpniBaseControls.Analyses, new DpniControlInformation(CreateAnalysesView, () => true));
			controls.Add(DpniBaseControls.FlowpathTable, new DpniControlInformation(CreateFließwegeView, () => Dpni.ProjectState >= ProjectState.Calculated));
			controls.Add(DpniBaseControls.CharacteristicLine, new DpniControlInformation(CreateCharacteristicLineView, () => Dpni.ProjectState >= ProjectState.Calculated));
			controls.Add(DpniBaseControls.NominalDiameterDistribution, new DpniControlInformation(CreateNominalDiameterDistributionView, () => Dpni.ProjectState >= ProjectState.Calculated));
			controls.Add(DpniBaseControls.EntityData, new DpniControlInformation(CreateEntityDataView, () => Dpni.ProjectState >= ProjectState.NodeModelSet));
			// The message view is registered only if the flag is set during construction; setting
			// the flag later does not add it.
			if (_activateInternalMessageView)
			{
				controls.Add(DpniBaseControls.MessageView, new DpniControlInformation(CreateMessageView, () => true));
			}
		}

		/// <summary>
		/// Not registered in CreateControls; derived classes can use it to build a flow path data
		/// sheet bound to InternalSelection.
		/// </summary>
		protected FließwegDatenblattControl CreateFlowpathDataView()
		{
			var control = new FließwegDatenblattControl
			              {
				              DataContext = InternalSelection,
				              TeilstreckenTabellenDependencies = GetTeilstreckenTabellenDependencies(),
				              RaumRepository = _raumRepository
			              };

			// Two-way, so choosing a flow path in the sheet writes SelectedFließweg back into the
			// shared selection, while the result binding only flows into the control.
			control.SetBinding(FließwegDatenblattControl.SelectedFließwegProperty, new Binding("SelectedFließweg") { Mode = BindingMode.TwoWay });
			control.SetBinding(FließwegDatenblattControl.AuslegungsErgebnisProperty, new Binding("AuslegungsErgebnis") { Mode = BindingMode.OneWay });

			return control;
		}

		protected Teilstrecke[] GetAlleTeilstrecken()
		{
			return Dpni.GetAlleTeilstrecken();
		}
		/// <summary>
		/// The base returns null, so every table control built here receives null dependencies
		/// unless a derived class overrides this.
		/// </summary>
		protected virtual TeilstreckenTabellenDependencies GetTeilstreckenTabellenDependencies()
		{
			return null; // In derived classes.
		}

		/// <summary>
		/// Passes false for both flags, so the edit requests a calculation and the component grid
		/// that raised the edit is not refreshed again. Only when all grids are asked for, the
		/// section grid is refreshed as well.
		/// </summary>
		protected virtual void OnBauteilPropertyChanged(object sender, BauteilePropertyGridEditedEventArgs args)
		{
			HandleBauteilPropertyChanged(args.EditedBauteile, false, false);

			if (args.RefreshAllPropertyGrids)
			{
				RefreshTeilstreckenPropertyGrid?.Invoke(this, EventArgs.Empty);
			}
		}

		protected void OnRefreshViewStates()
		{
			RefreshViewStates?.Invoke(this, EventArgs.Empty);
		}

		protected void PrintService_PrintFileExported(PrintFileExportedEventArgs e)
		{
			PrintFileExported?.Invoke(this, e);
		}

		protected void RequestProjectEvaluation()
		{
			Dpni.RequestProjectEvaluation();
		}

		private static IFließweg GetUngünstigstenFließweg(IFließweg referenzFließweg, Selection selection)
		{
			// Without a calculation result there is no least favourable flow path; the as-cast
			// also yields null when the result returns something that is not an IFließweg.
			if (selection.AuslegungsErgebnis == null)
			{
				return null;
			}

			return selection.AuslegungsErgebnis.GetUngünstigstenFließweg(referenzFließweg) as IFließweg;
		}

		private void AnalysesViewAccentuate(AccentuationEventArgs e)
		{
			// Entries whose value is null are dropped, and the rest are converted to ARGB integers
			// before the accentuation is forwarded to listeners of AccentuateComponents.
			var accentuations = e.ComponentAccentuations.Where(i => i.Value != null).ToDictionary(k => k.Key, v => v.Value.Value.ToArgb());
			AccentuateComponents?.Invoke(this, new ComponentsAccentuationEventArgs(accentuations));
		}

		private void CalculationBase_NetworkChanged(object sender, UpwDocument document)
		{
			// A null document is treated as an empty room list, so the repository is updated with
			// no rooms.
			_raumRepository.UpdateRäume(document?.Rooms ?? Enumerable.Empty<UpwRoom>());
		}

		private void CalculationBase_PipeNetworkCreated(object sender, IMutablePipeNetwork network)
		{
			_raumRepository.UpdateRaumReferenzen(network);
		}

		/// <summary>
		/// Stores the view model in _analyseViewModel; until this runs, RefreshAnalyseViewModel
		/// does nothing, and each call replaces the stored view model.
		/// </summary>
		private UIElement CreateAnalysesView()
		{
			var analysesView = new AnalyseControl();
			_analyseViewModel = new AnalyseViewModel(CreateAnalyseRuleRepository(), _createAnalyseLegend);
			analysesView.DataContext = _analyseViewModel;

			_analyseViewModel.Accentuate += AnalysesViewAccentuate;
			return analysesView;
		}

		private FacettedBauteilePropertyGridControl CreateBauteilePropertiesView()
		{
			BauteilEigenschaftenDependencies deps = GetBauteileEigenschaftenDependencies();

			// The dependencies are told about every later section-model change for as long as the
			// calculation object raises the event.
			Dpni.TeilstreckenModellChanged += (sender, modell) =>
			{
				deps.OnUpdateTeilstreckenModell();
			};

			var control = new FacettedBauteilePropertyGridControl
			              {
				              BauteileDependencies = deps,
				              DataContext = InternalSelection
			              };

			// Bindings and handlers are attached inside a scope from Selection.WithDisabledZoom,
			// so the selection writes caused by establishing the two-way binding happen while that
			// scope is active; the scope ends at the end of the using block.
			using (new Selection.WithDisabledZoom(InternalSelection))
			{
				control.SetBinding(FacettedBauteilePropertyGridControl.IsResultAvailableProperty, new Binding("IsResultAvailable") { Mode = BindingMode.OneWay });
				control.SetBinding(FacettedBauteilePropertyGridControl.BauteileProperty, new Binding("SelectedBauteile") { Mode = BindingMode.TwoWay });
				control.BauteilPropertyChanged += OnBauteilPropertyChanged;
				// Connects this grid to the private refresh event raised by
				// HandleBauteilPropertyChanged and OnTeilstreckenPropertyChanged.
				RefreshBauteilePropertyGrid += (s, a) =>
				{
					control.Refresh();
				};
			}

			return control;
		}

		private KennlinienControl CreateCharacteristicLineView()
		{
			// The getters are evaluated when the control calls them, so they use the result and
			// options current at that time. The cast to ITrinkwasserAuslegungsErgebnis throws
			// InvalidCastException if the current result is of another type.
			var characteristicLineView = new KennlinienControl
			                             {
				                             KennlinienDependencies = GetKennlinienDependencies(),
				                             UngünstigsterFließwegGetter = fw => GetUngünstigstenFließweg(fw, InternalSelection),
				                             PwcStrömungsteilerAnalyseResultGetter = (normVolumenstromRepository, strömungsteiler) => PwcStrömungsteilerAnalyse.TryExecute(normVolumenstromRepository, (ITrinkwasserAuslegungsErgebnis)Dpni.AuslegungsErgebnis, Dpni.GetCalculationOptions(), strömungsteiler, null),
				                             DataContext = InternalSelection
			                             };

			// IsAsync makes WPF fetch SelectionContainer off the UI thread, so a slow getter does
			// not block the view.
			characteristicLineView.SetBinding(KennlinienControl.SelectionContainerProperty, new Binding("SelectionContainer") { Mode = BindingMode.OneWay, IsAsync = true });

			return characteristicLineView;
		}

		/// <summary>
		/// Builds a resizable 600 by 600 tool window that is owned by the main window, centred on
		/// screen, hidden from the taskbar and titled with the control's display name.
		/// </summary>
		private Window CreateControlWindows(ControlId controlId)
		{
			var control = GetControl(controlId);

			var window = new Window
			             {
				             Owner = Application.Current.MainWindow,
				             WindowStyle = WindowStyle.ToolWindow,
				             ShowInTaskbar = false,
				             Content = control,
				             Width = 600,
				             Height = 600,
				             WindowStartupLocation = WindowStartupLocation.CenterScreen,
				             Title = controlId.DisplayName,
				             ResizeMode = ResizeMode.CanResizeWithGrip
			             };

			// Cancelling the close and hiding instead keeps the window and its control alive, so
			// ShowControl can show the same window again.
			window.Closing += (s, e) =>
			{
				e.Cancel = true;
				((Window)s).Visibility = Visibility.Hidden;
			};

			return window;
		}

		private ArticleViewerControl CreateDatanormArtikelViewer()
		{
			// The first call creates the ArtikelSelection; later viewers share the same instance.
			ArtikelSelection artikelSelection = _artikelSelection.Value;
			ArticleViewerControl articleViewer = new ArticleViewerControl();
			articleViewer.DataContext = artikelSelection;
			articleViewer.MaterialRepository = Dpni.DpniProductData.MaterialRepository;
			articleViewer.ManufacturerRepository = Dpni.DpniProductData.ManufacturerRepository;
			// One-way, so the viewer follows SelectedArtikel but never changes it.
			articleViewer.SetBinding(ArticleViewerControl.ArticleLinkProperty, new Binding("SelectedArtikel") { Mode = BindingMode.OneWay });

			return articleViewer;
		}

		private UIElement CreateEntityDataView()
		{
			// The viewer asks the calculation for data by handle through this delegate each time
			// it needs it.
			EntityDataControl view = new EntityDataControl
			                         {
				                         DataContext = InternalSelection,
				                         GetEntityData = handle => Dpni.GetComponentData(handle)
			                         };
			view.SetBinding(EntityDataControl.RohrnetzBauteileProperty, new Binding("SelectedBauteile") { Mode = BindingMode.OneWay });

			return view;
		}

		/// <summary>
		/// SelectedFließwege is two-way, so selecting rows in the table changes the shared
		/// selection. IsResultUpToDate reflects the flag set in DpniOnProjectStateChanged.
		/// </summary>
		private FließwegTabelleControl CreateFließwegeView()
		{
			var control = new FließwegTabelleControl
			              {
				              DataContext = InternalSelection,
				              IsGridContextMenuEnabled = true,
				              TeilstreckenTabellenDependencies = GetTeilstreckenTabellenDependencies(),
				              RaumRepository = _raumRepository
			              };

			control.SetBinding(FließwegTabelleControl.IstErgebnisUpToDateProperty, new Binding("IsResultUpToDate") { Mode = BindingMode.OneWay });
			control.SetBinding(FließwegTabelleControl.AuslegungsErgebnisProperty, new Binding("AuslegungsErgebnis") { Mode = BindingMode.OneWay });
			control.SetBinding(FließwegTabelleControl.SelectedFließwegeProperty, new Binding("SelectedFließwege") { Mode = BindingMode.TwoWay });

			return control;
		}

		private MessagesControl CreateMessageView()
		{
			// Unlike the other views, its DataContext is this object, not the selection. Both of
			// its events request showing the message view through WantToShowControl.
			var control = new MessagesControl
			              {
				              QuickFixFactory = CreateIQuickFixFactory(),
				              DataContext = this,
				              MessageCollection = Dpni.Messages
			              };

			control.ActivateMessagesView += (s, e) => OnWantToShowControl(DpniBaseControls.MessageView);
			control.ShowMessagesView += (s, e) => OnWantToShowControl(DpniBaseControls.MessageView);

			return control;
		}

		/// <summary>
		/// Every binding is one-way, so the explorer follows the result, section model and
		/// selection without writing them back through bindings.
		/// </summary>
		private NetworkExplorerDialog CreateNetworkExplorerDialog()
		{
			var networkExplorerDialog = new NetworkExplorerDialog();
			var networkExplorerControl = networkExplorerDialog.NetworkExplorerControl;
			networkExplorerControl.DataContext = InternalSelection;
			networkExplorerControl.ComponentSelectionServiceFactory = ComponentSelectionServiceFactory;

			networkExplorerControl.SetBinding(NetworkExplorerControl.AuslegungsErgebnisProperty, new Binding("AuslegungsErgebnis") { Mode = BindingMode.OneWay });
			networkExplorerControl.SetBinding(NetworkExplorerControl.TeilstreckenModellProperty, new Binding("TeilstreckenModell") { Mode = BindingMode.OneWay });
			networkExplorerControl.SetBinding(NetworkExplorerControl.SelectedBauteileProperty, new Binding("SelectedBauteile") { Mode = BindingMode.OneWay });
			networkExplorerControl.SetBinding(NetworkExplorerControl.SelectedTeilstreckenProperty, new Binding("SelectedTeilstrecken") { Mode = BindingMode.OneWay });

			return networkExplorerDialog;
		}

		private UIElement CreateNominalDiameterDistributionView()
		{
			var nominalDiameterDistributionView = new NennweitenVerteilungsContainerControl
			                                      {
				                                      DataContext = InternalSelection,
				                                      NennweitenVerteilungDependencies = GetNennweitenVerteilungDependencies()
			                                      };
			// Asynchronous like the characteristic line binding, so reading the result does not
			// block the UI thread.
			nominalDiameterDistributionView.SetBinding(NennweitenVerteilungsContainerControl.AuslegungsErgebnisProperty, new Binding("AuslegungsErgebnis") { Mode = BindingMode.OneWay, IsAsync = true });

			return nominalDiameterDistributionView;
		}

		private TeilstreckenBauteileControl CreateTeilstreckenBauteileView()
		{
			var teilstreckenBauteileView = new TeilstreckenBauteileControl
			                               {
				                               DataContext = InternalSelection,
				                               TeilstreckenTabellenDependencies = GetTeilstreckenTabellenDependencies()
			                               };
			teilstreckenBauteileView.SetBinding(TeilstreckenBauteileControl.IstErgebnisUpToDateProperty, new Binding("IsResultUpToDate") { Mode = BindingMode.OneWay });
			teilstreckenBauteileView.SetBinding(TeilstreckenBauteileControl.SelectionContainerProperty, new Binding("SelectionContainer") { Mode = BindingMode.OneWay });
			// OneWayToSource: the control writes its selected components into the shared selection
			// but never reads SelectedBauteile from it.
			teilstreckenBauteileView.SetBinding(TeilstreckenBauteileControl.SelectedBauteileProperty, new Binding("SelectedBauteile") { Mode = BindingMode.OneWayToSource });

			return teilstreckenBauteileView;
		}

		private FacettedTeilstreckenPropertyGridControl CreateTeilstreckenPropertiesView()
		{
			var teilstreckenPropertiesView = new FacettedTeilstreckenPropertyGridControl
			                                 {
				                                 TeilstreckenDependencies = GetTeilstreckenEigenschaftenDependencies(),
				                                 DataContext = InternalSelection
			                                 };
			teilstreckenPropertiesView.SetBinding(FacettedTeilstreckenPropertyGridControl.IsResultAvailableProperty, new Binding("IsResultAvailable") { Mode = BindingMode.OneWay });
			// Two-way, so selecting sections in the grid and changing them in the selection stay
			// in step. The grid also subscribes to the private refresh event below.
			teilstreckenPropertiesView.SetBinding(FacettedTeilstreckenPropertyGridControl.TeilstreckenProperty, new Binding("SelectedTeilstrecken") { Mode = BindingMode.TwoWay });
			teilstreckenPropertiesView.TeilstreckenPropertyChanged += OnTeilstreckenPropertyChanged;
			RefreshTeilstreckenPropertyGrid += (s, a) =>
			{
				teilstreckenPropertiesView.Refresh();
			};

			return teilstreckenPropertiesView;
		}

		private TeilstreckenTabellenControl CreateTeilstreckenView()
		{
			var teilstreckenView = new TeilstreckenTabellenControl
			                       {
				                       DataContext = InternalSelection,
				                       IsGridContextMenuEnabled = true,
				                       TeilstreckenTabellenDependencies = GetTeilstreckenTabellenDependencies()
			                       };

			teilstreckenView.SetBinding(TeilstreckenTabellenControl.IstErgebnisUpToDateProperty, new Binding("IsResultUpToDate") { Mode = BindingMode.OneWay });
			// The table rows come one-way from the sections of the selected flow path, while the
			// selected rows are synchronised two-way.
			teilstreckenView.SetBinding(TeilstreckenTabellenControl.TeilstreckenProperty, new Binding("SelectedFließwegTeilstrecken") { Mode = BindingMode.OneWay });
			teilstreckenView.SetBinding(TeilstreckenTabellenControl.SelectedTeilstreckenProperty, new Binding("SelectedTeilstrecken") { Mode = BindingMode.TwoWay });


            return teilstreckenView;
		}

		/// <summary>
		/// Offers only the configurations whose Derivat.Sortiment equals this instance's assortment
		/// id. The chosen configuration and the default configurations are returned to the
		/// calculation by writing them back into the event arguments.
		/// </summary>
		private void Dpni_MaterialConfigurationNeeded(object sender, MaterialConfigurationEventArgs e)
		{
			IDictionary<string, MaterialConfiguration> mcs;
			e.MaterialConfiguration = MaterialConfigurationSelector.Execute(e.MaterialConfiguration, _availableMaterialConfigurations.Where(c => c.Derivat.Sortiment == (string)_assortmentId), Dpni.DpniProductData.ProductDataPath, Dpni.OldGewerkId, e.ShowDialogEvenIfOnly1Configuration, out mcs);
			e.DefaultConfigurations = mcs;
		}

		private void DpniOnAuslegungsErgebnisChanged(object sender, IAuslegungsErgebnis auslegungsErgebnis)
		{
			// Every new result is pushed into the selection so the bound views update.
			InternalSelection.AuslegungsErgebnis = auslegungsErgebnis;

			// The selection is cleared only while a stored result is being loaded; a normal
			// recalculation keeps the current selection.
			if (Dpni.IsLoadingCalculationResult)
			{
				InternalSelection.ClearSelection();
			}
		}

		private void DpniOnProjectStateChanged(object sender, ProjectStateChangedEventArgs args)
		{
			// The result counts as up to date only in exactly the Calculated state. Any other state,
			// higher or lower, marks it outdated.
			InternalSelection.IsResultUpToDate = args.NewState == ProjectState.Calculated;
			// Refreshes the analyses when the Analyses entry has a control. That entry is always
			// registered by CreateControls, so the indexer cannot miss.
			if (_dpniControls[DpniBaseControls.Analyses].Control != null)
			{
				RefreshAnalyseViewModel();
			}

			// The message view flag is lowered only for the duration of the view-state refresh and
			// only when the project state has dropped (for example from Calculated back to a lower
			// state). During that refresh, CheckShowMessagesControl does not bring the message
			// view forward. The finally block restores the flag even if a RefreshViewStates
			// handler throws. Without it, the message view would stay switched off for the rest of
			// the session.
			bool oldActivateInternalMessageView = _activateInternalMessageView;
			try
			{
				// Example: a drop from Calculated to NodeModelSet lowers the flag during the
				// refresh, while a rise from NodeModelSet to Calculated leaves it as it was.
				if (oldActivateInternalMessageView && (args.NewState < args.OldState))
				{
					_activateInternalMessageView = false;
				}
				OnRefreshViewStates();
			}
			finally
			{
				_activateInternalMessageView = oldActivateInternalMessageView;
			}
		}

		/// <summary>
		/// Uses ?. so calls made before the analyses view exists are ignored.
		/// </summary>
		protected void RefreshAnalyseViewModel()
		{
			_analyseViewModel?.Refresh();
		}

		private void DpniOnTeilstreckenModellChanged(object sender, TeilstreckenModell modell)
		{
			// Setting the model on the selection updates every view bound to TeilstreckenModell,
			// such as the network explorer.
			InternalSelection.TeilstreckenModell = modell;
		}

		/// <summary>
		/// Mirrors OnBauteilPropertyChanged: it requests a calculation without refreshing the
		/// section grid that raised the edit, and refreshes the component grid only when all grids
		/// are asked for.
		/// </summary>
		private void OnTeilstreckenPropertyChanged(object sender, TeilstreckenPropertyGridEditedEventArgs args)
		{
			HandleTeilstreckenPropertyChanged(args.EditedTeilstrecken, false, false);

			if (args.RefreshAllPropertyGrids)
			{
				RefreshBauteilePropertyGrid?.Invoke(this, EventArgs.Empty);
			}
		}
	}
}
