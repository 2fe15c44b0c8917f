/*
 * Implements the studio's main window. It builds the docking manager, toolbar service, tool views
 * and perspective controller, and registers them and a set of dialog types in the Unity container
 * so other code can resolve them. Startup then runs in two engine events. PluginsLoaded loads
 * global resources, creates tool views, turns commands into toolbar buttons and registers
 * perspectives. PluginsStarted closes the splash screen, shows the window, loads toolbar layouts
 * and opens a project. Project events keep the title current and ask about unsaved documents
 * before closing, and window closing writes scaling, docking and toolbar settings back.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Talrovel.Common.CommandLine;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.ProjectData.Report.Reporting;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.LogBox;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Common.WPF;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Common.WPF.Services;
using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Common.WPF.ToolBars.Views.ToolBarControls;
using Talrovel.Common.WpfTelerik.Dialogs;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Printing.Contracts;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.ResolvedDialogs;
using Talrovel.Studio.Engine.Services.Application;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.Services;
using Talrovel.Studio.UI.WPF.Commands;
using Talrovel.Studio.UI.WPF.Contracts;
using Talrovel.Studio.UI.WPF.Dialogs;
using Talrovel.Studio.UI.WPF.Dialogs.StudioDialogs;
using Talrovel.Studio.UI.WPF.Extensions;
using Talrovel.Studio.UI.WPF.Services.Docking;
using Talrovel.Studio.UI.WPF.Services.Perspectives;
using Talrovel.Studio.UI.WPF.Settings;
using Talrovel.Studio.UI.WPF.ViewModels;
using Talrovel.Studio.UI.WPF.Views.Container;
using Talrovel.Studio.UI.WPF.Views.Controls;
using Talrovel.Studio.UI.WPF.Views.Dialogs;
using Talrovel.Studio.UI.WPF.Views.Dialogs.StandardDialogs;
using Talrovel.Studio.UI.WPF.Views.Dialogs.ToolBarEditor;
using Talrovel.Studio.UI.WPF.Views.Intern;
using Talrovel.Studio.Engine.Properties;
using Talrovel.Ui.Wpf;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Ui.Wpf.Graphics;
using Talrovel.Ui.Wpf.Services;
using Microsoft.Practices.Unity;
using Telerik.Windows.Controls.Docking;
using Application = System.Windows.Application;
using MessageBox = Talrovel.Ui.Wpf.Dialogs.MessageBox.MessageBox;
using Path = System.IO.Path;
using Talrovel.Studio.UI.WPF.Properties;
using IOverlayViewer = Talrovel.Studio.Engine.Contracts.UserInterface.IOverlayViewer;
using IViewModelFactory = Talrovel.Common.ViewModels.IViewModelFactory;
using ViewModelFactory = Talrovel.Common.ViewModels.ViewModelFactory;

namespace Talrovel.Studio.UI.WPF.Views
{
    public partial class MainWindow : TalrovelWindow, IOverlayViewer
    {
        /// <summary>
        /// Id of the toolbar set that is built from all registered controls when no default toolbar
        /// file exists in the application directory.
        /// </summary>
        private const string DefaultToobarSetId = "Standard";
        private readonly IApplicationFolders _applicationFolders;
        private readonly IDockingManager _dockingManager;
        private readonly IPluginService _pluginService;
        private readonly IProjectServices _projectServices;
        private readonly Func<SelectableDocumentTreeDialog> _selectableDocumentTreeDialogFactory;
        private readonly ToolBarService _toolBarService;
        private readonly ToolViewManager _toolViews;
        private readonly IUnityContainer _unityContainer;
        private IApplicationController _applicationController;
        private ICommandInterpreter _commandInterpreter;
        /// <summary>
        /// Tool views hidden by ShowOverlay; set while an overlay is open and cleared when the last
        /// one closes. Window_Closing checks it to close the overlay instead of the window.
        /// </summary>
        private ToolView[] _floatingToolViews;
        private bool _fullScreenMode;
        /// <summary>
        /// Counts ShowOverlay calls not yet matched by CloseOverlay; the overlay UI is taken down
        /// only when it returns to zero.
        /// </summary>
        private int _nestedOverlayCounter;
        /// <summary>
        /// Window state before entering full-screen mode, restored when leaving it.
        /// </summary>
        private WindowState _oldWindowState;
        private IStatusBar _statusBar;
        /// <summary>
        /// Becomes true only after LoadToolBarItems has finished, so closing the window earlier
        /// does not overwrite the user toolbar file.
        /// </summary>
        private bool _toolBarsLoaded;

        /// <summary>
        /// Konstruktor. Initialisiert das Hauptfenster und registriert Dienste und Dialoge im IOC Container.
        /// Registriert die MainWindow Klasse auf dem IOC Container.
        /// </summary>
        public MainWindow(
            MainWindowViewModel mainWindowViewModel,
            IProjectServices projectServices,
            IApplicationInfo applicationInfo,
            ILicenseService licenseService,
            IApplicationFolders applicationFolders,
            IPluginService pluginService,
            IUnityContainer unityContainer,
            IGlobalEventAggregator globalEventAggregator,
            Func<SelectableDocumentTreeDialog> selectableDocumentTreeDialogFactory,
            IMessageCollection messageCollection)
        {
            ViewModel = mainWindowViewModel;

            _projectServices = projectServices;
            ApplicationInfo = applicationInfo;
            LicenseService = licenseService;
            _applicationFolders = applicationFolders;
            _pluginService = pluginService;
            _unityContainer = unityContainer;
            _selectableDocumentTreeDialogFactory = selectableDocumentTreeDialogFactory;

            // InitializeComponent must run before anything that touches DockManager,
            // StatusBarControl or the overlay elements, because these are created from XAML.
            InitializeComponent();
            DataContext = ViewModel;

            // With an empty project name the title is just the installation display name.
            SetTitle(string.Empty);

            ScalingValue.DefaultInstance.ScalingChanged += DefaultInstance_ScalingChanged;
            double value = UIConfigurationSection.DefaultSection.ApplicationScaling;
            // A stored scaling of 0 is treated as unset and replaced by the factor 1.
            if (value == 0)
                value = 1;
            ScalingValue.DefaultInstance.Set(value);

            _projectServices.ActiveProjectChanged += Projects_ActiveProjectChanged;

            // Initialize Docking Manager
            _dockingManager = new DockingManager(DockManager);
            // The docking manager wraps the XAML DockManager control and is registered as an
            // instance, so every resolved service shares this one object.
            _unityContainer.RegisterInstance(_dockingManager);

            // Each new Telerik tool window is passed, together with this window, to a shared
            // utility.
            DockManager.ToolWindowCreated += (s, e) => Common.ViewManagement.TelerikToolWindowUtils.OnToolWindowCreated(e, this);

            // The toolbar service is the process-wide ToolBarService.Instance. Its factories
            // resolve editor dialogs, the command browser and controls from the container on each
            // call.
            _unityContainer.RegisterInstance<IToolBarService>(_toolBarService = ToolBarService.Instance);
            _toolBarService.ToolbarEditorDialogFactory = () => _unityContainer.Resolve<StudioToolBarEditorDialog>();
            _toolBarService.CommandBrowserWindowFactory = () => _unityContainer.Resolve<StudioCommandBrowserWindow>();
            _toolBarService.ToolBarSetEditorDialogFactory = () => _unityContainer.Resolve<StudioToolBarSetEditorDialog>();
            _toolBarService.ControlFactory = type => _unityContainer.Resolve(type);

            _toolViews = new(new TelerikPaneContainerFactory(), _unityContainer);

            // The static perspective controller resolves IApplicationController from the container
            // at this point, so that service must already be registered when the window is
            // constructed.
            PerspectiveController = new PerspectiveController(_dockingManager, _toolBarService, globalEventAggregator, new ToolViewVisibilityController(_toolViews), _applicationFolders, messageCollection, _unityContainer.Resolve<IApplicationController>());

            // registrieren
            _unityContainer.RegisterInstance(PerspectiveController);
            _unityContainer.RegisterType<ISelectionDialog, SelectionDialogImplementation>();
            _unityContainer.RegisterInstance(_toolViews);

            // Registers the progress indicator, editor and dialog types in the constructor, before
            // any of the plugin event handlers below can run.
            RegisterResolvedDialogsAndViews();

            StatusBarControl.StatusBarViewModel = ViewModel.StatusBarViewModel;

            // Startup continues in these two handlers. PluginsLoaded must come first because it
            // sets the status bar and command interpreter that later steps use.
            StudioEngine.PluginsLoaded += OnPluginsLoaded;
            StudioEngine.PluginsStarted += OnPluginsStarted;
            _unityContainer.RegisterType<IViewModelFactory, ViewModelFactory>();
            // Registers this window as IOverlayViewer, so resolved code can call ShowOverlay and
            // CloseOverlay.
            _unityContainer.RegisterInstance<IOverlayViewer>(this);
            // Assigned to a static property, so window positions of every TalrovelDialog go
            // through this studio repository.
            Talrovel.Ui.Wpf.Dialogs.TalrovelDialog.WindowsLocationsRepository = new Talrovel.Studio.UI.WPF.Dialogs.WindowsLocationsRepository();

            // Called back by the toolbar service when it needs its toolbar sets initialized.
            _toolBarService.InitializeToolbarSets += Instance_InitializeToolbarSets;

            // Cover sheet changes refresh the title with the new number, name and location.
            globalEventAggregator.Subscribe<ProjektDeckblattChangedEvent>(OnProjectDataChanged);
        }

        public static IPerspectiveController PerspectiveController { get; private set; }

        public event EventHandler OverlayClosed;
        
        /// <summary>
        /// Null when there is no WPF application or when its main window is not a MainWindow.
        /// </summary>
        public static MainWindow Instance => Application.Current != null ? Application.Current.MainWindow as MainWindow : null;

        public IApplicationInfo ApplicationInfo { get; }

        public bool FullScreenMode
        {
            get => _fullScreenMode;
            set
            {
                // An unchanged value returns early, so a repeated true cannot overwrite the saved
                // window state with Maximized.
                if (value == _fullScreenMode) return;
                _fullScreenMode = value;

                if (_fullScreenMode)
                {
                    // A maximized window with no chrome covers the screen; the previous state is
                    // kept for leaving full screen.
                    _oldWindowState = WindowState;
                    WindowState = WindowState.Maximized;
                    WindowStyle = WindowStyle.None;

                    _dockingManager.ActivateFullScreenLayout();
                }
                else
                {
                    WindowState = _oldWindowState;
                    WindowStyle = WindowStyle.SingleBorderWindow;

                    _dockingManager.DeactivateFullScreenLayout();
                }

                OnPropertyChanged("FullScreenMode");
            }
        }

        public ILicenseService LicenseService { get; }

        /// <summary>
        /// Detects shutdown by assigning ShutdownMode to itself. WPF throws
        /// InvalidOperationException from that setter once Shutdown has been called; otherwise the
        /// assignment changes nothing.
        /// </summary>
        public static bool IsShuttingDown()
        {
            try
            {
                Application.Current.ShutdownMode = Application.Current.ShutdownMode;
                return false;
            }
            catch (InvalidOperationException)
            {
                return true;
            }
        }

        public void CloseOverlay()
        {
            // Content is read before it may be cleared, so OverlayClosed receives the element that
            // was shown, passed as sender.
            object content = OverlayContent.Content;

            // Only the call that brings the counter to zero restores the main view, the dock
            // manager and the hidden tool views.
            if (Interlocked.Decrement(ref _nestedOverlayCounter) == 0)
            {
                OverlayContent.Content = null;
                Overlay.Visibility = Visibility.Collapsed;
                MainView.Visibility = Visibility.Visible;
                DockManager.Visibility = Visibility.Visible;

                _dockingManager.RestoreViews(_floatingToolViews);
                _floatingToolViews = null;
            }

            // Raised on every call, including nested closes that leave the overlay visible.
            OverlayClosed?.Invoke(content, EventArgs.Empty);
        }

        public void ShowOverlay(object uiElement)
        {
            // Trace: the first call takes the counter from 0 to 1 and hides the tool views. A
            // second call while the overlay is open takes it to 2. CloseOverlay then brings it
            // back to 1 and raises OverlayClosed for the previous content without restoring the
            // views, and the new element replaces that content. The counter therefore stays at 1,
            // and one CloseOverlay dismisses the overlay.
            if (Interlocked.Increment(ref _nestedOverlayCounter) == 1)
            {
                _dockingManager.HideViewsForOverlay(out _floatingToolViews);
            }
            else
            {
                CloseOverlay();
            }

            OverlayContent.Content = uiElement;
            Overlay.Visibility = Visibility.Visible;
            // Only MainView is collapsed here; CloseOverlay makes DockManager visible again.
            MainView.Visibility = Visibility.Collapsed;
        }

        public SplashScreenWindow SplashScreenWindow { get; set; }

        public IStatusBar StatusBar => _statusBar;

        public ToolViewManager ToolViews => _toolViews;

        public void OnSecondAppInstanceStarted(string[] cmdLineArgs)
        {
            // Only the second argument is used, as the project file to open. Calls with fewer
            // arguments or an empty second argument do nothing.
            if (cmdLineArgs.Length >= 2 && !string.IsNullOrEmpty(cmdLineArgs[1]))
            {
                Activate();
                if (WindowState == WindowState.Minimized)
                {
                    WindowState = WindowState.Normal;
                }
                string filename = cmdLineArgs[1];

                // The project is opened only when no command or script is running and background
                // tasks are enabled; otherwise the window is just activated. Both fields are set
                // in OnPluginsLoaded, so this expects that startup step to have run.
                if (!_commandInterpreter.IsCommandActive && !_commandInterpreter.IsExecutingScript && _applicationController.AreBackgroundTasksEnabled)
                {
                    _commandInterpreter.ExecuteCommand<OpenProjectCommand>(filename);
                }
            }
        }

        internal MainWindowViewModel ViewModel { get; }

        /// <summary>
        /// Default toolbar layout shipped in the application directory; the per-user file of the
        /// same name is in the user configuration directory.
        /// </summary>
        private string ToolBarConfigurationFilename => Path.Combine(_applicationFolders.ApplicationDirectory, "ToolBars.toolbars");

        private string ToolBarUserConfigurationFilename => Path.Combine(_applicationFolders.UserConfigDirectory, "ToolBars.toolbars");

        public void SaveToolbarConfiguration() => _toolBarService.SaveConfiguration(ToolBarUserConfigurationFilename);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // After normal base handling, each key press goes to the toolbar service together with
            // the currently focused element.
            _toolBarService.HandleKey(e, FocusManager.GetFocusedElement(this));
        }

        /// <summary>
        /// Empty override, so no owner is assigned to the main window.
        /// </summary>
        protected override void SetOwner(Window newOwner)
        {
        }

        private void _MainWindow_Closed(object sender, EventArgs e)
        {
            // The engine is terminated only after the window has actually closed, which means
            // Window_Closing did not cancel.
            StudioEngine.Terminate();
        }

        private void CommandSwitchFullScreen_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            FullScreenMode = !FullScreenMode;
        }

        /// <summary>
        /// Erstellt einen ToolBar Knopf zum Öffnen/Schließen der ToolView.
        /// </summary>
        private void CreateToolViewButtons(ToolView toolview)
        {
        // Each tool view gets two controls. One is a toggle with ID view_ plus ViewName, bound to
        // IsViewVisible; the other is a button with ID show_ plus ViewName that only calls Show.
        // For a ViewName Layers this gives view_Layers and show_Layers.
        ToolBarToggleButton tgbtnShow = new ToolBarToggleButton()
            {
                ID = "view_" + toolview.ViewName,
                Categorie = "Ansicht",
                DisplayName = toolview.Header,
                ToolTip = toolview.Description,
                ImageSource = toolview.Image
            };

            // The two-way binding lets the toggle both show and hide the view, and it follows
            // visibility changes made elsewhere.
            BindingOperations.SetBinding(tgbtnShow, ToolBarToggleButton.IsCheckedProperty,
                new Binding("IsViewVisible") { Source = toolview, Mode = BindingMode.TwoWay });
            // Both controls are disabled while the view reports CanShowView as false.
            BindingOperations.SetBinding(tgbtnShow, ToolBarToggleButton.IsEnabledProperty,
                new Binding("CanShowView") { Source = toolview });

            _toolBarService.ToolBarControls.Add(tgbtnShow.ID, tgbtnShow);


            ToolBarButton btnShow = new ToolBarButton()
            {
                ID = "show_" + toolview.ViewName,
                Categorie = Talrovel.Studio.Engine.Properties.Resources.MainWindow_CreateToolViewButtons_Ansicht,
                DisplayName = string.Format(Talrovel.Studio.Engine.Properties.Resources.MainWindow_CreateToolViewButtons__0__anzeigen, toolview.Header),

                ToolTip = toolview.Description,
                ImageSource = toolview.Image,
                Command = new DelegateCommand(toolview.Show),
            };

            BindingOperations.SetBinding(btnShow, ToolBarButton.IsEnabledProperty,
                new Binding("CanShowView") { Source = toolview });

            _toolBarService.ToolBarControls.Add(btnShow.ID, btnShow);
    }

        private void CreateToolViews()
        {
            // Each startup step wraps its work in a status message and raises ProgressValue by
            // one.
            using (StatusBar.CreateMessage(Talrovel.Studio.UI.WPF.Properties.Resources.Status_CreateWindows, true))
            {
                StatusBar.ProgressValue++;
                _toolViews.CreateToolViews();
                foreach (ToolView toolView in this._toolViews)
                {
                    this.CreateToolViewButtons(toolView);
                }
            }

            // Exactly one LogBoxView must exist after creation, because Single throws when there
            // are none or several. It is registered as ILogBox for other services.
            _unityContainer.RegisterInstance<ILogBox>(_dockingManager.GetViews<LogBoxView>().Single());
        }

        /// <summary>
        /// Attached to Event DefaultInstance.ScalingChanged
        /// </summary>
        private void DefaultInstance_ScalingChanged(object sender, ScalingChangedEventArgs e) => WindowScaling?.ApplyCurrentScaling();

        private void Instance_InitializeToolbarSets(object sender, EventArgs e)
        {
            // The shipped file is used if it exists; otherwise a Standard set is built from every
            // registered toolbar control and activated.
            if (File.Exists(ToolBarConfigurationFilename))
            {
                _toolBarService.LoadConfiguration(ToolBarConfigurationFilename);
            }
            else
            {
                _toolBarService.CreateToolbarSetFromToolBarControls(DefaultToobarSetId).Activate();
            }
        }

        private void LoadGlobalResources()
        {
            // The status bar is resolved here, in the first plugin-loaded step, so every later
            // step can use StatusBar.
            _statusBar = _unityContainer.Resolve<IStatusBar>();

            using (StatusBar.CreateMessage(Talrovel.Studio.UI.WPF.Properties.Resources.MainWindow_LoadPluginResources, true))
            {
                StatusBar.ProgressValue++;
                GlobalResourcesLoader loader = new GlobalResourcesLoader();
                loader.LoadGlobalResources();
            }
        }

        private void LoadToolBarItems()
        {
            using (StatusBar.CreateMessage(Talrovel.Studio.UI.WPF.Properties.Resources.Status_LoadToolbars, true))
            {
                StatusBar.ProgressValue++;

                // Standard ToolBarItems laden
                LoadToolBarItems(this);

                // ToolBarItems in Plugins eintragen
                foreach (IPlugin plugin in _pluginService.LoadedPlugins)
                {
                    // Each loaded plugin may contribute its own ToolBarItems.xaml; the items from
                    // the window's own assembly are registered first.
                    LoadToolBarItems(plugin);
                }

                // Sets are reset after all items are registered and before the saved layout is
                // applied.
                _toolBarService.ResetToolbarSets();

                // gespeicherte Toolbar Layouts wiederherstellen
                if (File.Exists(ToolBarUserConfigurationFilename))
                {
                    try
                    {
                        // A FileFormatException from the user file falls back to the shipped
                        // default. If that file is missing too, the reset sets remain. Other
                        // exceptions propagate.
                        _toolBarService.LoadConfiguration(ToolBarUserConfigurationFilename);
                    }
                    catch (FileFormatException)
                    {
                        // Es wurden offenbar andere ToolBarItems geladen, als zuvor konfiguriert worden ist -> Standard aus dem Programmverzeichnis laden
                        if (File.Exists(ToolBarConfigurationFilename))
                        {
                            _toolBarService.LoadConfiguration(ToolBarConfigurationFilename);
                        }
                    }
                }

                _toolBarsLoaded = true;
            }
        }

        /// <summary>
        /// lädt die Resource /ToolBars/ToolBarItems.xaml der Assembly des Objektes in den ToolBarService, sofern vorhanden.
        /// </summary>
        private void LoadToolBarItems(object obj)
        {
            Type type = obj.GetType();
            // The pack URI names the assembly by its full display name, so the resource is looked
            // up only in the assembly of the object's runtime type.
            string filename = "pack://application:,,,/" + type.Assembly.FullName + ";component/ToolBars/ToolBarItems.xaml";

            // A missing resource surfaces as IOException and means that assembly defines no
            // toolbar items.
            try
            {
                ResourceDictionary rd = new ResourceDictionary { Source = new Uri(filename, UriKind.RelativeOrAbsolute) };
                _toolBarService.RegisterToolBarItemsFromResourceDictionary(rd);
            }
            catch (IOException)
            {
                // ok, no ToolBarItems definied!
            }
        }

        private void OnPluginsLoaded(object sender, EventArgs e)
        {
            // Order matters: resources first, then tool views, whose creation uses StatusBar; the
            // interpreter is resolved before commands are turned into buttons.
            this.LoadGlobalResources();
            this.CreateToolViews();

            // Resolved here rather than in the constructor, so both fields stay null until this
            // handler has run.
            _commandInterpreter = ServiceLocator.Resolve<ICommandInterpreter>();
            _applicationController = ServiceLocator.Resolve<IApplicationController>();

            this.RegisterStudioCommandsAsToolBarButtons();

            this.RegistrierePerspektiven();
        }

        /// <summary>
        /// Attached to Event StudioEngine.PluginStarted
        /// </summary>
        private void OnPluginsStarted(object sender, EventArgs e)
        {
            // Without a status bar the plugin-loaded step has not run, so the rest of startup is
            // skipped.
            if (StatusBar is null)
            {
                return;
            }

            using (StatusBar.CreateMessage(Talrovel.Studio.UI.WPF.Properties.Resources.Status_FinishingSoon, true))
            {
                StatusBar.ProgressValue++;

                // SplashScreenWindow is used without a check, so it must be set before plugins
                // start; the splash closes before the window is shown.
                this.SplashScreenWindow.Close();
                this.Show();

                this.LoadToolBarItems();
                
                // Docking configuration is applied after the toolbar items are loaded and before
                // any project documents are restored.
                UIConfigurationSection.DefaultSection.Configure(_dockingManager);
                
                string commandLineProject = StudioCommandLineArgs.CommandLineArgs.NonOption1;
                // A command-line project is used only if it names an existing file; otherwise the
                // last project is tried. An empty or missing path therefore leads to
                // TryOpenLastProject.
                bool commandLineProjectExists = !string.IsNullOrEmpty(commandLineProject) && File.Exists(commandLineProject);

                Project project = null;
                if (!commandLineProjectExists)
                {
                    using (StatusBar.CreateMessage(Talrovel.Studio.UI.WPF.Properties.Resources.Status_OpeningLastProject, true))
                    {
                        project = UIConfigurationSection.DefaultSection.TryOpenLastProject();
                    }
                }

                if (commandLineProjectExists)
                {
                    using (StatusBar.CreateMessage(string.Format(Talrovel.Studio.UI.WPF.Properties.Resources.Status_OpeningProject, commandLineProject), true))
                    {
                        project = _projectServices.OpenProject(commandLineProject);
                    }
                }

                // If neither path yields a project, startup ends with an empty window.
                if (project is null)
                {
                    return;
                }

                // The project's documents are restored into the docking manager.
                project.RestoreDocuments(_dockingManager);
            }
        }

        private void OnProjectDataChanged(ProjektDeckblattChangedEvent eventArgs)
        {
            if (_projectServices.ActiveProject is not null)
            {
                SetTitle(_projectServices.ActiveProject.Name, _projectServices.ActiveProject.ProjektDeckblatt);
            }
        }

        private void Project_Closing(object sender, CancelEventArgs e)
        {
            // During application shutdown no prompts are shown and the close is not cancelled.
            if (IsShuttingDown())
            {
                return;
            }

            // A running command whose PreventsProjectClosing is set blocks the close, with a
            // message that names the command.
            if (_commandInterpreter.IsCommandActive && _commandInterpreter.ActiveCommand is not null && _commandInterpreter.ActiveCommand.PreventsProjectClosing)
            {
                StudioDialogs.ShowMessageBox(string.Format(Talrovel.Studio.Engine.Properties.Resources.MainWindow_Project_Closing_Bitte_beenden_Sie_den___0___Befehl_vor_dem_Schließen_des_Projektes_, _commandInterpreter.ActiveCommand.Name), "Hinweis", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Stop, TalrovelMessageBoxResult.OK);
                e.Cancel = true;
                return;
            }

            // Without modified documents the close goes ahead without a prompt.
            if (!_projectServices.ActiveProject.HasModifiedDocuments)
            {
                return;
            }

            var selectableDocumentTreeControl = _selectableDocumentTreeDialogFactory();
            selectableDocumentTreeControl.ViewModel.HeaderText = Talrovel.Studio.Engine.Properties.Resources.MainWindow_Project_Closing_Dokumente_speichern;
            selectableDocumentTreeControl.ViewModel.Image = ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(), "Images/ProjectSave_48.png");

            bool? result = null;
            // Only an explicit true from the dialog counts as confirmation; false, or a null left
            // unset, cancels the close.
            Dispatcher.CurrentDispatcher.ExecuteInUiThread(() => result = ShowModifiedDocumentsToSave(selectableDocumentTreeControl));

            if (result == true)
            {
                // Only the documents the user left selected are saved; unselected ones are not
                // saved.
                selectableDocumentTreeControl.ViewModel.GetSelectedDocuments().ToList().ForEach(doc => doc.Save());
            }
            else
            {
                e.Cancel = true;   // user doesn't want to proceed after all!
            }

            // After a confirmed close, the per-document handler is detached so the documents
            // closed along with the project are not asked about one by one.
            if (!e.Cancel)
            {
                ((Project)sender).DocumentClosing -= this.Project_DocumentClosing;
            }
        }

        private void Project_DocumentClosing(object sender, CancelEventArgs e)
        {
            // Only modified documents prompt; the others close without a question.
            if (sender is DocumentBase { Modified: true } document)
            {
                TalrovelMessageBoxResult result = StudioDialogs.ShowMessageBox(
                    string.Format(Talrovel.Studio.Engine.Properties.Resources.MainWindow_Project_DocumentClosing_Möchten_Sie_die_Änderungen_in_speichern_, document.FileNameWithoutPath),
                    Talrovel.Studio.Engine.Properties.Resources.MainWindow_Project_DocumentClosing_Achtung,
                    TalrovelMessageBoxButton.YesNoCancel, TalrovelMessageBoxImage.Question, TalrovelMessageBoxResult.Cancel);

                // Yes saves and lets the close continue, No closes without saving, and Cancel,
                // which is also the default, keeps the document open. Any other result throws.
                switch (result)
                {
                    case TalrovelMessageBoxResult.Yes:
                        document.Save();
                        break;
                    case TalrovelMessageBoxResult.Cancel:
                        e.Cancel = true;
                        break;
                    case TalrovelMessageBoxResult.No:
                        break;
                    default:
                        throw new InvalidOperationException("Nicht vorgesehener Rückgabewert des Dialoges!");
                }
            }
        }

        private void Projects_ActiveProjectChanged(object sender, ProjectEventArgs e)
        {
            // Handlers are attached to each newly active project; a null project resets the title
            // to the bare display name.
            if (e.Project is not null)
            {
                SetTitle(e.Project.Name);
                e.Project.DocumentClosing += this.Project_DocumentClosing;
                e.Project.Closing += this.Project_Closing;
            }
            else
            {
                SetTitle(null);
            }
        }
        
        private void RegisterProgressIndicator()
        {
            _unityContainer.RegisterType<IExceptionalProgressIndicator, ExceptionalProgressIndicator>();
        }

        /// <summary>
        /// These dialogs and views may be resolved from the current MainWindow Unity Container instance
        /// Generally, the added ResolvedDialogs should not have a lifetime managesr, because anytime multiple instance will be needed
        /// </summary>
        private void RegisterResolvedDialogsAndViews()
        {
            this.RegisterProgressIndicator();
            
            // IEditor is a single instance for the whole container; the other types here are
            // registered without a lifetime manager, so each Resolve creates a new instance.
            _unityContainer.RegisterType<IEditor, DynamicEditor>(new ContainerControlledLifetimeManager());

            // mit MessageBox methoden
            _unityContainer.RegisterType<IMessageBox, MessageBox>();
            _unityContainer.RegisterType<IRtfViewerDialog, RtfViewerDialogWrapper>();
            _unityContainer.RegisterType<IPropertyDialog, Views.Dialogs.StandardDialogs.PropertyDialog>();
            // UiServices is resolved once here, and that one instance is then returned for
            // IUiServices.
            _unityContainer.RegisterInstance<IUiServices>(_unityContainer.Resolve<UiServices>());
            _unityContainer.RegisterType<IInputBoxDialog, InputBoxFassade>();
            _unityContainer.RegisterType<IListBoxSelectionDialog, ListBoxFassade>();
            // The engine's error handling (StudioEngine.HandleException) shows the error report with it.
            _unityContainer.RegisterType<Common.UiServices.ViewModels.IDialogViewer<Engine.ViewModels.ErrorReportViewModel>, DialogViewer<Engine.ViewModels.ErrorReportViewModel, ErrorReportDialog>>();

            _unityContainer.RegisterType<ITalrovelFileDialog, TalrovelFileDialog>();

            _unityContainer.RegisterType<IVariableEnvironmentProvider, VariableEnvironmentProviderActiveProject>();
            _unityContainer.RegisterType<IProjektDeckblattEditor, ProjektDeckblattEditor>();
            _unityContainer.RegisterType<IConfigurationEditor, ConfigurationEditor>();

            _unityContainer.RegisterType<ISeitenLayoutOptionen, StudioReportSeitenLayoutOptionen>();
        }

        private void RegisterStudioCommandsAsToolBarButtons()
        {
            using (StatusBar.CreateMessage(Talrovel.Studio.UI.WPF.Properties.Resources.Status_LoadCommands, true))
            {
                StatusBar.ProgressValue++;
                // Commands defined in XML are registered first so they appear in
                // CommandRegistrations.
                _commandInterpreter.RegisterCommandsFromXml();

                // Hidden commands get no button. Each button ID is the command string, and
                // DisplayName falls back to it when MenuText is null. A custom CommandAdapterType
                // is constructed with the command string as its only argument and must derive from
                // CommandAdapter for the cast.
                foreach (CommandRegistrationAttribute command in _commandInterpreter.CommandRegistrations.Where(x => !x.Hidden))
                {
                    ToolBarButton newBtn = new ToolBarButton
                    {
                        ID = command.CommandString,
                        Categorie = command.Category,
                        DisplayName = command.MenuText ?? command.CommandString,
                        ToolTip = command.ToolTip,
                        Command = command.CommandAdapterType == null ? new Engine.CommandModel.Adapter.CommandAdapter(command.CommandString) : (Engine.CommandModel.Adapter.CommandAdapter) Activator.CreateInstance(command.CommandAdapterType, command.CommandString),
                        ImageSource = command.ImageSource,
                    };

                    _toolBarService.ToolBarControls.Add(command.CommandString, newBtn);
                }
            }
        }

        private void RegistrierePerspektiven()
        {
            using (StatusBar.CreateMessage(Talrovel.Studio.UI.WPF.Properties.Resources.Status_RegisterPerspectives, true))
            {
                StatusBar.ProgressValue++;

                // Only assemblies marked with TalrovelAssemblyAttribute are scanned, and only
                // concrete Perspective subclasses are added, using the type name as both key and
                // display name.
                var perspectiveTypes = AppDomain.CurrentDomain.GetAssemblies()
                    .Where(assembly => assembly.GetCustomAttributes<TalrovelAssemblyAttribute>().Any())
                    .SelectMany(assembly => assembly.GetTypes(), (assembly, type) => new { assembly, type })
                        .Where(b => typeof(Perspective).IsAssignableFrom(b.type) && !b.type.IsAbstract)
                    .Select(b => b.type);

                foreach (Type t in perspectiveTypes)
                {
                    _toolBarService.AddPerspective(t.Name, t.Name);
                }
            }
        }

        private void SetTitle(string projectname)
        {
            // The cover sheet comes from the current active project, if there is one.
            ProjektDeckblatt deckblatt = _projectServices.ActiveProject?.ProjektDeckblatt;

            SetTitle(projectname, deckblatt);
        }

        /// <summary>
        /// Sets the Windows title to an adequate value
        /// </summary>
        private void SetTitle(string projectname, ProjektDeckblatt projektDeckblatt)
        {
            string projektBezeichnung = string.Empty;
            string projektPlz = string.Empty;
            string projektOrt = string.Empty;
            string projektNummer = string.Empty;

            // Without a cover sheet all four parts stay empty, and the suffix consists only of the
            // separators.
            if (projektDeckblatt is not null)
            {
                projektNummer = projektDeckblatt.ProjektNummer;
                projektBezeichnung = projektDeckblatt.ProjektBezeichnung;
                projektPlz = projektDeckblatt.Liegenschaft.Postleitzahl;
                projektOrt = projektDeckblatt.Liegenschaft.Ort;
            }

            string title = LicenseService.InstallationInfo.Installation.DisplayName;

            // The project name only decides whether the suffix is appended; the name itself does
            // not appear in the title. Example: number 17, name Hall, postcode 12345 and town Town
            // give DisplayName // 17 - Hall - 12345 Town.
            if (!string.IsNullOrEmpty(projectname))
            {
                title += " // " + projektNummer + " - " + projektBezeichnung + " - " + projektPlz + " " + projektOrt;
            }

            // The title is set through the application dispatcher, so callers on other threads can
            // change it.
            Application.Current.Dispatcher.Invoke(() => Title = title);
        }

        private bool? ShowModifiedDocumentsToSave(Views.Dialogs.SelectableDocumentTreeDialog selectableDocumentTreeControl)
        {
            using (new StandardCursor())
            {
                // The tree is filled from the active project, with ContainsModifiedDocuments as
                // the filter.
                selectableDocumentTreeControl.ViewModel.SetProject(_projectServices.ActiveProject, ContainsModifiedDocuments);
                return selectableDocumentTreeControl.ShowDialog();
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // With an overlay open, a close request only dismisses one overlay level and the
            // window stays open.
            if (_floatingToolViews is not null)
            {
                e.Cancel = true;
                CloseOverlay();
                return;
            }

            // Scaling and docking layout are written back before the project closes, even if the
            // window close is cancelled afterwards.
            UIConfigurationSection.DefaultSection.ApplicationScaling = ScalingValue.DefaultInstance.Get();
            UIConfigurationSection.DefaultSection.UpdateConfiguration(_dockingManager);

            if (_projectServices.ActiveProject is not null)
            {
                _projectServices.ActiveProject.Close();
                // The project's Closing handlers can cancel its close; if a project is still
                // active afterwards, the window close is cancelled too.
                e.Cancel = _projectServices.ActiveProject is not null;
            }

            // The toolbar file is written once toolbars were loaded, and e.Cancel is not checked
            // here.
            if (_toolBarsLoaded)
            {
                SaveToolbarConfiguration();
            }
        }

        /// <summary>
        /// Properties to look for documents (ContainsModifiedDocuments) in documents and for saving
        /// </summary>
        private bool ContainsModifiedDocuments(DocumentBase doc)
        {
            // A folder counts as modified if any document returned by GetAllDocuments(false) is
            // modified; an empty folder yields false.
            if (doc is DocumentFolder folder)
            {
                return folder.GetAllDocuments(false).Where(item => item.Modified).Any();
            }

            return doc.Modified;
        }

        /// <summary>
        /// Page layout options built from the SeitenLayoutOptionen object read from the
        /// configuration repository; registered above for ISeitenLayoutOptionen.
        /// </summary>
        public class StudioReportSeitenLayoutOptionen : ReportSeitenLayoutOptionen
        {
            public StudioReportSeitenLayoutOptionen(IConfigurationDataRepository configurationDataRepository)
                : base(configurationDataRepository.GetObject<SeitenLayoutOptionen>())
            {
            }
        }
    }
}
