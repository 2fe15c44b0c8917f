/*
 * Hosts the main application window, which links a CAD view, a docking layout and per-trade
 * toolbar contexts to a MainViewModel and answers the callbacks that IDpniClient requires. The
 * constructor sets up scaling and commands. Init must then build the tool view manager and view
 * model before the Loaded event, because the Loaded handler uses both to build the trade contexts
 * and restore the saved layout. Trade contexts are rebuilt whenever the view model reports a new
 * document. Closing runs through save prompts or, in automation mode, hides the window, then
 * persists layout and scaling and disposes the license.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CalHydra.Docking;
using CalHydra.Services;
using Talrovel.Api.CalHydra;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Ui.Contracts;
using Talrovel.Core.CadCtrl;
using Talrovel.Common;
using Talrovel.Common.Installation;
using Talrovel.Common.Utilities;
using Talrovel.Common.ViewManagement;
using Talrovel.Common.WpfTelerik.Dialogs;
using Talrovel.Core.Calculation.Connector;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Calculation.Ui.ControlCenter.Context;
using Talrovel.Core.Calculation.Ui.Extensions;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Hydraulic.ResultConverter;
using Talrovel.Core.HaustechnikToolbar;
using Talrovel.Core.StartPage.Model;
using Talrovel.Raumbuch.Modell;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Ui.Wpf.Services;
using Talrovel.Ui.Wpf.Commands;

namespace CalHydra
{
#pragma warning disable CA2009

    public partial class MainWindow : IDpniClient
    {
        /// <summary>
        /// Holds the scaling callback that was installed before this class replaced it. It is
        /// static and set only while null, so later windows do not wrap their own wrapper.
        /// </summary>
        private static Action<double, Window, FrameworkElement> _applyScaleFactorOld;
        /// <summary>
        /// Disposed in OnClosing once closing is not cancelled.
        /// </summary>
        private readonly CalHydraLicense _calHydraLicense;
        private bool _isStarted;
        private bool IsRunningInAutomationMode { get; }

        private RadToolViewManager _radToolViewManager;

        /// <summary>
        /// Set by the automation host; while false in automation mode, closing only hides the
        /// window.
        /// </summary>
        public bool ShuttingDownAutomationMode { get; set; }
        public ZoomMode SelectedZoomMode { get; set; } = ZoomMode.ZoomAndCenter;
        private MaterialConfigurationLogoProvider _logoProvider;

        public MainWindow(CalHydraLicense calHydraLicense, bool isRunningInIsRunningInAutomationMode)
        {
            _calHydraLicense = calHydraLicense;
            IsRunningInAutomationMode = isRunningInIsRunningInAutomationMode;
            // Swaps the global scaling callback once per process; ApplyScaleFactor then forwards
            // every request to the saved one.
            if (_applyScaleFactorOld == null)
            {
                _applyScaleFactorOld = Talrovel.Ui.Wpf.Services.WindowScaling.ApplyScaleFactorCallback;
                Talrovel.Ui.Wpf.Services.WindowScaling.ApplyScaleFactorCallback = ApplyScaleFactor;
            }
            ResetToolViewsCommand = new DelegateCommand(ResetToolViews);
            // SkipWhile drops only the leading run of factors below 0.67, e.g. {0.5, 0.6, 0.75, 1}
            // becomes {0.75, 1}; a smaller value that follows the first kept one would stay.
            ScalingValue.DefaultInstance.AvailableScalingFactors = ScalingValue.DefaultInstance.AvailableScalingFactors.SkipWhile(f => f < 0.67).ToArray();
            InitializeComponent();
            ShowCalHydraInfoCommand = new DelegateCommand(ShowCalHydraInfo);
            Loaded += MainWindow_Loaded;
            ScalingValue.DefaultInstance.ScalingChanged += DefaultInstance_ScalingChanged;
            var scaleFactor = Properties.Settings.Default.ApplicationScaling;
            // A stored scaling of 0 means no value was ever saved, so the window starts at 100
            // percent.
            if (scaleFactor == 0)
            {
                scaleFactor = 1;
            }
            ScalingValue.DefaultInstance.Set(scaleFactor);
        }

        public static void ApplyScaleFactor(double scaleFactor, Window rootWindow, FrameworkElement mainChild)
        {
            // When the current transform's scale is above 1.75 and the request is exactly 1, the
            // previous callback runs twice. For a current M11 of 2.0 it first gets 1.75 and then
            // 1; any other request goes straight through.
            if (mainChild.LayoutTransform.Value.M11 > 1.75 && Math.Abs(scaleFactor - 1) < double.Epsilon)
            {
                _applyScaleFactorOld(1.75, rootWindow, mainChild);
            }
            _applyScaleFactorOld(scaleFactor, rootWindow, mainChild);
        }

        private void DefaultInstance_ScalingChanged(object sender, ScalingChangedEventArgs e)
        {
            WindowScaling?.ApplyCurrentScaling();
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // An empty property name is the INotifyPropertyChanged convention for "all properties
            // changed", so every binding on the window re-reads its value.
            OnPropertyChanged(string.Empty);
            // On first run the license must be accepted before anything else loads; a refusal
            // stops startup and returns before the toolbar and layout are set up. The flag is
            // cleared and saved only after acceptance.
            if (Properties.Settings.Default.AcceptanceWizardFirstRun)
            {
                if (!MainViewModel.UserAcceptedLicenses(_calHydraLicense, true))
                {
                    ((CalHydraApp)Application.Current).StopApplicationStartup(Properties.Resources.Startup_Die_Lizenzbedingungen_wurden_nicht_akzeptiert);
                    return;
                }
                Properties.Settings.Default.AcceptanceWizardFirstRun = false;
                Properties.Settings.Default.Save();
            }
            // Needs ViewModel and _radToolViewManager, which only Init creates, so Init must have
            // run before the window loads.
            InitHaustechnikToolbar();
            _radToolViewManager.Docking.ToolWindowCreated += (s, eca) => TelerikToolWindowUtils.OnToolWindowCreated(eca, this);
            ToolViewPersistence.LoadViewConfiguration(_radToolViewManager, ApplicationFolderPathes.GetUserConfigurationDirectory(Installations.GetDefaultInstance(true)));
        }

        /// <summary>
        /// Null when the license or its installation info is null, which leaves the title text
        /// empty.
        /// </summary>
        public string InstallationDisplayName => _calHydraLicense?.InstallationInfo?.Installation.DisplayName;
        public bool IsStarted => _isStarted;
        public ICommand ResetToolViewsCommand { get; set; }

        public ICommand ShowCalHydraInfoCommand { get; set; }

        public MainViewModel ViewModel
        {
            get => DataContext as MainViewModel;
            set => DataContext = value;
        }

        public string[] AreaSelectionStarted(string message1, string message2) => UpwCadView.GetUserWindowSelection(message1, message2).ToArray();

        public bool BeforeEvaluatePipework(IDpniTradeItem dpniTradeItem) => true;

        /// <summary>
        /// Passes straight to the view model; throws if ViewModel is not yet set.
        /// </summary>
        public void ComponentsHighlighted(IReadOnlyDictionary<string, HighlightType> highlightedComponents) => ViewModel.ComponentsHighlighted(highlightedComponents);

        public void FocusHandles() => UpwCadView.FocusHandles();

        /// <summary>
        /// Steps run in a fixed order. The tool view manager comes first because the trade contexts
        /// receive it, the view model comes next because the handlers attach to it, and _isStarted
        /// is set last so OnClosing saves the layout only after a complete start.
        /// signalProgressFunc is called five times here and is also handed to MainViewModel.
        /// </summary>
        public void Init(Action signalProgressFunc)
        {
            _radToolViewManager = new RadToolViewManager(DockManager, new ToolViewDefaults(this));
            signalProgressFunc();
            ViewModel = new MainViewModel(_calHydraLicense, signalProgressFunc, CanCloseFile, IsRunningInAutomationMode);
            ViewModel.DocumentChanged += ViewModel_DocumentChanged;
            signalProgressFunc();
            ViewModel.AutomaticallyCheckForUpdates();
            ViewModel.FilenameChanged += ViewModel_FilenameChanged;
            ViewModel.IsDocumentModifiedChanged += ViewModel_IsDocumentModifiedChanged;
            ViewModel.ProjectDataChanged += ViewModel_OnProjectDataChanged;
            signalProgressFunc();
            UpwCadView.SelectionChanged += UpwCadView_SelectionChanged;
            KeyDown += MainWindow_KeyDown;
            signalProgressFunc();
            ViewModel.FocusHandlesFunc = FocusHandles;
            signalProgressFunc();
            ShowTitle();
            InitStartSeite();
            _isStarted = true;
        }

        public void PerspectiveChanged(PerspectiveType perspectiveType)
        {
            // In the Analyse perspective the CAD view stops accepting picks.
            UpwCadView.AllowCadSelection = perspectiveType != PerspectiveType.Analyse;
            ViewModel?.OnPerspectiveChanged(perspectiveType);
        }

        public bool PrintMaterial() => false;

        public void SelectHeatingTrade()
        {
            // Single needs exactly one entry with this id in the toolbar's trade list, which holds
            // only trades that passed ValidateTrade; with none or several it throws.
            HaustechnikToolbar.SelectedContext = HaustechnikToolbar.Trades.Single(t => t.Id == "ht");
        }

        public string[] SelectionStarted(string message)
        {
            // A null or empty handle means nothing was picked, and the caller gets an empty array.
            var handle = UpwCadView.GetUserPickboxSelection(message);
            if (!string.IsNullOrEmpty(handle))
            {
                return new[] { handle };
            }

            return new string[0];
        }

        public void SelectPotableWaterTrade()
        {
            HaustechnikToolbar.SelectedContext = HaustechnikToolbar.Trades.Single(t => t.Id == "pw");
        }

        public void SelectWasteWaterTrade()
        {
            HaustechnikToolbar.SelectedContext = HaustechnikToolbar.Trades.Single(t => t.Id == "ww");
        }

        /// <summary>
        /// Hides document and exit commands in both the menu and the toolbar, leaving the
        /// automation host in control of the document lifecycle.
        /// </summary>
        public void HideMenuItemsInAutomationMode()
        {
            SetMenuVisible(CalHydraMenuItem.NewDocument, false);
            SetMenuVisible(CalHydraMenuItem.OpenDocument, false);
            SetMenuVisible(CalHydraMenuItem.SaveDocument, false);
            SetMenuVisible(CalHydraMenuItem.SaveDocumentAs, false);
            SetMenuVisible(CalHydraMenuItem.CloseDocument, false);
            SetMenuVisible(CalHydraMenuItem.CloseCalHydra, false);
        }

        public void SetMenuVisible(CalHydraMenuItem menuItem, bool visible)
        {
            MenuExtensions.SetMenuVisible(MainMenu, menuItem, visible);
            MenuExtensions.SetToolbarVisible(ToolBar, menuItem, visible);
        }

        public bool ShowMaterialEditor() => false;

        protected override void OnClosing(CancelEventArgs e)
        {
            // base.OnClosing raises the Closing event first. If a handler cancelled, nothing is
            // saved and the license stays alive.
            base.OnClosing(e);
            if (e.Cancel) return;

            // Before Init finishes there is no complete layout to save.
            if (_isStarted)
            {
                ToolViewPersistence.SaveViewConfiguration(_radToolViewManager, ApplicationFolderPathes.GetUserConfigurationDirectory(_calHydraLicense.Installations));
            }

            // The scaling is saved on every close, so the constructor restores it next start.
            Properties.Settings.Default.ApplicationScaling = ScalingValue.DefaultInstance.Get();
            Properties.Settings.Default.Save();
            _calHydraLicense?.Dispose();
        }

        /// <summary>
        /// Looks up the first toolbar context whose type matches the trade and queues the
        /// perspective on it. A trade without a matching context, for instance one filtered out by
        /// licensing, is silently ignored.
        /// </summary>
        private void ActivatePerspective(IDpniTradeItem tradeItem, PerspectiveType perspectiveType)
        {
            DpniContext context = null;
            switch (tradeItem.Trade)
            {
                case Trade.PotableWater:
                    context = HaustechnikToolbar.Trades.OfType<PotableWaterContext>().FirstOrDefault();
                    break;

                case Trade.Heating:
                    context = HaustechnikToolbar.Trades.OfType<HeatingContext>().FirstOrDefault();
                    break;

                case Trade.WasteWater:
                    context = HaustechnikToolbar.Trades.OfType<WasteWaterContext>().FirstOrDefault();
                    break;
            }

            if (context is object)
            {
                context.PerspectiveToActivate = perspectiveType;
            }
        }

        private void Beenden_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns whether the current document may be dropped. Yes saves first and still refuses
        /// if the document stays modified afterwards, for example when the save did not complete.
        /// No discards, and Cancel refuses. In automation mode, or with no view model, it never
        /// prompts.
        /// </summary>
        private bool CanCloseFile()
        {
            if (ViewModel is object && ViewModel.IsDocumentModified && !IsRunningInAutomationMode)
            {
                switch (SaveQuery())
                {
                    case MessageBoxResult.No:
                        break;

                    case MessageBoxResult.Cancel:
                        return false;

                    case MessageBoxResult.Yes:
                        ViewModel.SaveProject();
                        if (ViewModel.IsDocumentModified) return false;
                        break;
                }
            }

            return true;
        }

        private void InitHaustechnikToolbar()
        {
            var programDataPath = TalrovelInstallationInfo.GetProgramDataPath();
            _logoProvider = new MaterialConfigurationLogoProvider(programDataPath);
            // The stored trade is read only when UiSettings has the persistence type; otherwise it
            // is null and the first context is selected.
            var tradeToActivate = (ViewModel.CalculationDocument.UiSettings as Talrovel.Core.Calculation.Document.Persistence.UiSettings)?.SelectedTrade;

            var pwContext = new PotableWaterContext(ViewModel.CalculationDocument, null, _radToolViewManager, this, null, null);
            // Each handler captures its own context, so activation updates that context's logo and
            // material selector.
            pwContext.Activate += (s, ea) => OnTradeActivation(pwContext.Trade, pwContext);

            var wwContext = new WasteWaterContext(ViewModel.CalculationDocument, null, _radToolViewManager, this, null, null);
            wwContext.Activate += (s, ea) => OnTradeActivation(wwContext.Trade, wwContext);

            var htContext = new HeatingContext(ViewModel.CalculationDocument, null, _radToolViewManager, this, null, null);
            htContext.Activate += (s, ea) => OnTradeActivation(htContext.Trade, htContext);

            // Perspective requests from the view model are routed to whichever trade the view
            // model currently has selected.
            ViewModel.PerspectiveActivator = p => ActivatePerspective(ViewModel.SelectedTrade, p);

            DpniContext[] allContexts = { pwContext, wwContext, htContext };
            // Only trades whose license mode is Free appear in the toolbar list.
            var newTrades = allContexts.Where(c => ValidateTrade(c.Trade)).ToArray();
            // The selection is made from all three contexts, before filtering. A saved Heating
            // trade selects htContext, while a missing or unmatched one falls back to pwContext as
            // the first entry.
            HaustechnikToolbar.SelectedContext = allContexts.FirstOrDefault(c => c.Trade.Trade == tradeToActivate) ?? allContexts.First();

            HaustechnikToolbar.Trades = newTrades;
            // Reads the flag from the first listed trade; with an empty list the answer is false.
            ViewModel.IsPickAddActiveFunc = () => HaustechnikToolbar.Trades.OfType<DpniContext>().FirstOrDefault()?.IsPickAddActive ?? false;
            // Subscribes on the current document, so each rebuild for a new document adds a
            // handler there.
            ViewModel.CalculationDocument.InitDefaultConfigurations += (s, a) => OnInitDefaultConfigurations(newTrades);
        }

        private void OnInitDefaultConfigurations(DpniContext[] newTrades)
        {
            UpdateMaterialConfigurationLogos(newTrades);
            // Marking the document modified makes CanCloseFile ask before the new default
            // configurations could be lost.
            ViewModel.IsDocumentModified = true;
        }

        private void OnTradeActivation(IDpniTradeItem newTrade, DpniContext context)
        {
            ViewModel.OnTradeChanged(newTrade);
            UpdateMaterialConfigurationLogo(context);
            // The selector is replaced on every activation so it always targets the trade that was
            // just activated.
            context.MaterialConfigurationSelector = () => newTrade.Dpni.ChangeMaterialConfiguration();
        }

        private void UpdateMaterialConfigurationLogos(DpniContext[] allContexts)
        {
            foreach (var context in allContexts)
            {
                UpdateMaterialConfigurationLogo(context);
            }
        }

        private void UpdateMaterialConfigurationLogo(DpniContext context)
        {
            // The logo is looked up from the trade's current material configuration together with
            // OldGewerkId and may come back empty.
            var materialConfiguration = context.Trade.Dpni.TryGetMaterialConfiguration();
            var image = _logoProvider.TryGetMaterialConfigurationLogo(materialConfiguration, context.OldGewerkId);
            context.OptionsImage = image;
        }

        private void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape clears the selection by selecting an empty set in component mode without
            // extending the old selection.
            if (e.Key == Key.Escape) ViewModel?.DpniUi.GetSelectionObject(ViewModel.SelectedPerspective)?.SelectComponents(Enumerable.Empty<string>(), DpniSelectionMode.Component, false);
        }

        private void MainWindow_OnClosing(object sender, CancelEventArgs e)
        {
            // In automation mode closing only hides the window until the host sets
            // ShuttingDownAutomationMode; otherwise closing waits for CanCloseFile.
            if (IsRunningInAutomationMode)
            {
                if (!ShuttingDownAutomationMode)
                {
                    e.Cancel = true;
                    Visibility = Visibility.Collapsed;
                }
            }
            else if (!IsRunningInAutomationMode && !CanCloseFile())
            {
                e.Cancel = true;
            }
        }

        private void ResetToolViews() => _radToolViewManager.ResetViewPositions();

        private MessageBoxResult SaveQuery()
        {
            // The resource string is a format that receives the display file name.
            var filename = string.Format(Properties.Resources.MainWindow_SaveQuery, ViewModel.FilenameForTitle);

            return MessageBox.Show(filename, "CalHydra", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
        }

        private void ShowCalHydraInfo()
        {
            Window dialog = new AppInfoDialog
            {
                Owner = this
            };
            dialog.ShowDialog();
        }

        private void ShowTitle()
        {
            // With project data the title reads, for example, "Name // 42 - Office - 12345 Town";
            // without it only the installation name is shown.
            if (ViewModel.CalculationDocument.IsProjectDataAvailable)
            {
                var plz = ViewModel.CalculationDocument.ProjektDeckblatt.Liegenschaft.Postleitzahl;
                var ort = ViewModel.CalculationDocument.ProjektDeckblatt.Liegenschaft.Ort;
                var bezeichnung = ViewModel.CalculationDocument.ProjektDeckblatt.ProjektBezeichnung;
                var nummer = ViewModel.CalculationDocument.ProjektDeckblatt.ProjektNummer;
                Title = $"{InstallationDisplayName} // {nummer} - {bezeichnung} - {plz} {ort}";
            }
            else
            {
                Title = $"{InstallationDisplayName}";
            }
        }

        private void UpwCadView_OnCreateSymbolDefinition(object sender, IUpwSymbolDefinition e)
        {
            MainViewModel.UpwSymbolDefinitionService.DefineBlock(e);
        }

        private void UpwCadView_SelectionChanged(object sender, CadSelectionChangedEventArgs e)
        {
            // The handles are copied to an array unless they already are one, so Length can be
            // read without enumerating twice.
            var handles = e.SelectedHandles as string[] ?? e.SelectedHandles.ToArray();
            var selectedComponentParameterView = ViewModel?.DpniUi.GetSelectionObject(ViewModel.SelectedPerspective);
            // In the InPluben perspective a selection of more than one handle is ignored entirely.
            if (ViewModel?.SelectedPerspective == PerspectiveType.InPluben && handles.Length > 1) return;
            // Raumbuch always selects components. Other perspectives select flow paths when
            // CanSelectedFließwege is true and components otherwise.
            var selectionMode = ViewModel?.SelectedPerspective == PerspectiveType.Raumbuch ? DpniSelectionMode.Component : (ViewModel?.CanSelectedFließwege ?? false) ? DpniSelectionMode.Flowpath : DpniSelectionMode.Component;
            selectedComponentParameterView?.SelectComponents(handles, selectionMode, ViewModel?.ExtendOldSelection ?? false);
        }

        /// <summary>
        /// A trade is offered only when its feature's license mode is Free; any trade outside the
        /// three known ones is rejected.
        /// </summary>
        private bool ValidateTrade(IDpniTradeItem dpniTradeItem)
        {
            switch (dpniTradeItem.Trade)
            {
                case Trade.PotableWater:
                    return _calHydraLicense.GetLicenseType(LicenseFeature.Trinkwasser) == LicenseMode.Free;
                case Trade.WasteWater:
                    return _calHydraLicense.GetLicenseType(LicenseFeature.Abwasser) == LicenseMode.Free;
                case Trade.Heating:
                    return _calHydraLicense.GetLicenseType(LicenseFeature.Heizung) == LicenseMode.Free;
                default:
                    return false;
            }
        }

        private void ViewModel_DocumentChanged(object sender, ICalculationDocument e)
        {
            // A new document means new trade contexts bound to it, so the whole toolbar setup runs
            // again.
            InitHaustechnikToolbar();
        }

        private void ViewModel_FilenameChanged(object sender, string e)
        {
            ShowTitle();
        }

        private void ViewModel_IsDocumentModifiedChanged(object sender, EventArgs e)
        {
            ShowTitle();
        }

        private void ViewModel_OnProjectDataChanged(object sender, EventArgs e)
        {
            ShowTitle();
        }

        /// <summary>
        /// Closing this window ends the application.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e) => Application.Current.Shutdown();

        private void InitStartSeite()
        {
            // The start page receives the assembly version along with the license and view model.
            var pageServices = new CalHydraStartPageServices(typeof(MainWindow).Assembly.GetName().Version, _calHydraLicense, ViewModel, IsRunningInAutomationMode);
            StartPageCtrl.StartPageServices = pageServices;
        }
    }
}
