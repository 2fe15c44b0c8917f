/*
 * Builds and runs the main application window. The constructor registers the docking manager,
 * toolbar service, tool views, perspective controller, dialogs and progress indicator in the Unity
 * container. When the engine reports that plugins are loaded, the window loads plugin resources,
 * creates tool views and registers commands, perspectives and toolbar items. When plugins have
 * started, it hides the splash screen and opens a project. It also keeps the title in line with
 * the active project, prompts to save modified documents on closing, and swaps the docked layout
 * for a full-window overlay.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Talrovel.Common;
using Talrovel.Common.Commands;
using Talrovel.Common.Graphics;
using Talrovel.Common.Patterns.MVVM;
using Talrovel.Common.Printing.Contracts;
using Talrovel.Common.Printing.UI;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.ProjectData.Report.Reporting;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Services.Contracts.Plugins;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.LogBox;
using Talrovel.Common.UiServices.MessageBox;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.UiServices.Progress.Implementation;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Common.WPF;
using Talrovel.Common.WPF.ColumnChooser;
using Talrovel.Common.WPF.Controls;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Common.WPF.Services;
using Talrovel.Common.WPF.ToolBars.Model;
using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Common.WPF.ToolBars.Views.ToolBarControls;
using Talrovel.Core.Manufacturer.Ui.Dialogs;
using Talrovel.Core.Printing.Contracts;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Core.ProjectAndApplicationData.UI;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.Commands;
using Talrovel.Studio.Engine.Commands.DocumentHandling;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.DocumentModel.HerstellerAuswahl;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.ResolvedDialogs;
using Talrovel.Studio.Engine.Services.Application;
using Talrovel.Studio.Services;
using Talrovel.Studio.UI.WPF.Controls;
using Talrovel.Studio.UI.WPF.Dialogs;
using Talrovel.Studio.UI.WPF.Dialogs.StudioDialogs;
using Talrovel.Studio.UI.WPF.Services.Docking;
using Talrovel.Studio.UI.WPF.Services.Perspectives;
using Talrovel.Studio.UI.WPF.Settings;
using Talrovel.Studio.UI.WPF.ViewModels;
using Talrovel.Studio.UI.WPF.Views;
using Talrovel.Studio.UI.WPF.Views.Container;
using Talrovel.Studio.UI.WPF.Views.Dialogs;
using Talrovel.Studio.UI.WPF.Views.Dialogs.StandardDialogs;
using Talrovel.Studio.UI.WPF.Views.Dialogs.ToolBarEditor;
using Talrovel.Studio.UI.WPF.Views.Intern;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : TalrovelWindow, IOverlayViewer
    {
        #region constants

        /// <summary>
        /// Id of the toolbar set that is created and activated when no toolbar configuration file
        /// exists in the application directory.
        /// </summary>
        private const string DefaultToobarSetId = "Standard";

        #endregion constants

        #region variables

        private readonly IPluginService _pluginService;
        private IStatusBar _statusBar;
        private readonly IApplicationFolders _applicationFolders;
        private readonly IProjectServices _projectServices;

        private readonly IDockingManager _dockingManager;
        private readonly ToolViewManager _toolViews;

        private readonly ToolBarService _toolBarService;

        private readonly IUnityContainer _unityContainer;
        public static IPerspectiveController PerspectiveController { get; private set; }

        /// <summary>
        /// Backing field for FullScreenMode; the setter compares against it and does nothing when
        /// the value is unchanged.
        /// </summary>
        private bool _fullScreenMode;
        /// <summary>
        /// Set only at the end of LoadToolBarItems; Window_Closing saves the user toolbar
        /// configuration only when this is true.
        /// </summary>
        private bool _toolBarsLoaded;
        /// <summary>
        /// Window state captured on entering full-screen mode and restored on leaving it.
        /// </summary>
        private WindowState _oldWindowState;
        
        /// <summary>
        /// Null until OnPluginsLoaded resolves it, so Project_Closing and
        /// OnSecondAppInstanceStarted depend on plugins having loaded first.
        /// </summary>
        private ICommandInterpreter _commandInterpreter;
        /// <summary>
        /// Also assigned in OnPluginsLoaded; the progress-window factory lambda reads this field
        /// when it is called, not when it is registered.
        /// </summary>
        private IApplicationController _applicationController;
        /// <summary>
        /// Docking layout saved when the first overlay opens. A non-null value marks an open
        /// overlay, which Window_Closing checks.
        /// </summary>
        private string _tempLayout = null;
        /// <summary>
        /// Depth of ShowOverlay calls not yet matched by CloseOverlay; the saved layout is taken at
        /// 1 and restored when it returns to 0.
        /// </summary>
        private int _nestedOverlayCounter;
        /// <summary>
        /// Creates a new save-selection dialog each time Project_Closing needs one.
        /// </summary>
        private readonly Func<SelectableDocumentTreeDialog> _selectableDocumentTreeDialogFactory;

        #endregion variables

        #region properties

        /// <summary>
        /// Null when there is no WPF Application or when the application's main window is not a
        /// MainWindow.
        /// </summary>
        public static MainWindow Instance => Application.Current == null ? null : Application.Current.MainWindow as MainWindow;
        /// <summary>
        /// Empty override: the main window gets no owner, whatever window is passed in.
        /// </summary>
        protected override void SetOwner(Window newOwner)
        {
        }
        internal MainWindowViewModel ViewModel { get; }

        /// <summary>
        /// Turning it on saves the current state, maximizes the window, removes the border and
        /// switches the docking manager to its full-screen layout. Turning it off restores the
        /// saved state but always sets a single border, whatever the style was before. Change
        /// notification is raised only when the value actually changes.
        /// </summary>
        public bool FullScreenMode
        {
            get
            {
                return _fullScreenMode;
            }
            set
            {
                if (value == _fullScreenMode) return;
                _fullScreenMode = value;

                if (_fullScreenMode)
                {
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
                OnPropertyChanged(nameof(FullScreenMode));
            }
        }

        /// <summary>
        /// Default toolbar file in the application directory. It is used when no toolbar sets exist
        /// yet, and as a fallback when the user file has a bad format.
        /// </summary>
        private string ToolBarConfigurationFilename => Path.Combine(_applicationFolders.ApplicationDirectory, "ToolBars.toolbars");
        /// <summary>
        /// Per-user toolbar file; it is read in LoadToolBarItems and written by
        /// SaveToolbarConfiguration.
        /// </summary>
        private string ToolBarUserConfigurationFilename => Path.Combine(_applicationFolders.UserConfigDirectory, "ToolBars.toolbars");
        public ToolViewManager ToolViews => _toolViews;
        public IApplicationInfo ApplicationInfo { get; }

        public IStatusBar StatusBar => _statusBar;

        #endregion properties

        #region construction and destruction

        /// <summary>
        /// The parameters are supplied by the DI container. InitializeComponent must run before the
        /// DockingManager is built, because DockManager is a XAML element. The docking manager and
        /// toolbar service must be registered before the perspective controller is created, because
        /// it takes both. PluginsLoaded and PluginsStarted drive the rest of the startup.
        /// </summary>
        [SuppressMessage("Microsoft.MaintainabilityRules", "SA1502:ElementMustNotBeOnSingleLine", Justification = "Reviewed. Suppression is OK here.")]
        public MainWindow(MainWindowViewModel mainWindowViewModel,
            IProjectServices projectServices,
            IApplicationInfo applicationInfo,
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
            _applicationFolders = applicationFolders;
            _pluginService = pluginService;
            _unityContainer = unityContainer;
            _selectableDocumentTreeDialogFactory = selectableDocumentTreeDialogFactory;

            InitializeComponent();

            DataContext = ViewModel;

            // Sets the title to the installation display name only, because an empty project name
            // adds no suffix.
            SetTitle(string.Empty);

            // Each newly activated project gets its closing handlers wired in
            // Projects_ActiveProjectChanged.
            _projectServices.ActiveProjectChanged += Projects_ActiveProjectChanged;

            _dockingManager = new DockingManager(DockManager);
            _unityContainer.RegisterInstance(_dockingManager);

            // Uses the shared ToolBarService instance, keeps it in a field and registers it as
            // IToolBarService. The factories below let the service build its editors and controls
            // through the container, so their dependencies are injected.
            _unityContainer.RegisterInstance<IToolBarService>(_toolBarService = ToolBarService.Instance);
            _toolBarService.ToolbarEditorDialogFactory = () => _unityContainer.Resolve<StudioToolBarEditorDialog>();
            _toolBarService.CommandBrowserWindowFactory = () => _unityContainer.Resolve<StudioCommandBrowserWindow>();
            _toolBarService.ToolBarSetEditorDialogFactory = () => _unityContainer.Resolve<StudioToolBarSetEditorDialog>();
            _toolBarService.ControlFactory = type => _unityContainer.Resolve(type);

            // Tool view panes are created through the pane factory; CreateToolViews later fills
            // this manager.
            _toolViews = new ToolViewManager(new TelerikPaneContainerFactory(), _unityContainer);

            // The static property is set from this constructor, so it stays null until the main
            // window exists. IApplicationController is resolved from the container here, at
            // construction time.
            PerspectiveController = new PerspectiveController(_dockingManager, _toolBarService, globalEventAggregator, new ToolViewVisibilityController(), _applicationFolders, messageCollection, _unityContainer.Resolve<IApplicationController>(), _toolViews);
            _unityContainer.RegisterInstance(PerspectiveController);

            _unityContainer.RegisterType<ISelectionDialog, SelectionDialogImplementation>();

            _unityContainer.RegisterInstance(_toolViews);

            // Also registers the progress indicator, whose window factory needs
            // _applicationController; that field is only set later, in OnPluginsLoaded.
            RegisterResolvedDialogsAndViews();

            StatusBarControl.StatusBarViewModel = ViewModel.StatusBarViewModel;
            // Startup continues in these two handlers. OnPluginsStarted returns early if
            // OnPluginsLoaded has not yet set the status bar.
            StudioEngine.PluginsLoaded += OnPluginsLoaded;
            StudioEngine.PluginsStarted += OnPluginsStarted;
            _unityContainer.RegisterType<IViewModelFactory, ViewModelFactory>();
            // Lets other components open or close full-window overlays through this window.
            _unityContainer.RegisterInstance<IOverlayViewer>(this);

            // The toolbar service raises this when it needs initial sets;
            // Instance_InitializeToolbarSets supplies them from a file or builds a default set.
            _toolBarService.InitializeToolbarSets += Instance_InitializeToolbarSets;

            globalEventAggregator.Subscribe<ProjektDeckblattChangedEvent>(OnProjectDataChanged);
        }

        /// <summary>
        /// Rebuilds the title from the cover sheet carried by the event, so no reload is needed;
        /// nothing happens when no project is active.
        /// </summary>
        private void OnProjectDataChanged(ProjektDeckblattChangedEvent eventArgs)
        {
            if (_projectServices.ActiveProject != null)
                SetTitle(_projectServices.ActiveProject.Name, eventArgs.ProjektDeckblatt);
        }

        /// <summary>
        /// Writes to the per-user file only. Window_Closing calls this when toolbars were loaded.
        /// </summary>
        public void SaveToolbarConfiguration()
        {
            _toolBarService.SaveConfiguration(ToolBarUserConfigurationFilename);
        }

        #endregion construction and destruction


        #region Methods

        /// <summary>
        /// Raised by CloseOverlay with the content that was shown as the sender, both when the
        /// overlay is fully closed and when it is replaced.
        /// </summary>
        public event EventHandler OverlayClosed;

        /// <summary>
        /// The first call saves the docking layout. A nested call closes the current content first:
        /// with the counter at 1, it rises to 2 and CloseOverlay brings it back to 1. The layout is
        /// not restored, OverlayClosed fires for the old content, and the new content takes its
        /// place. All tool views are then closed; the saved layout brings them back on the final
        /// close.
        /// </summary>
        public void ShowOverlay(object uiElement)
        {
            if (Interlocked.Increment(ref _nestedOverlayCounter) == 1)
                _tempLayout = _dockingManager.SaveLayout();
            else
                CloseOverlay();

            OverlayContent.Content = uiElement;
            Overlay.Visibility = Visibility.Visible;
            MainView.Visibility = Visibility.Collapsed;

            _dockingManager.GetViews<ToolView>().ForEach(v => v.Close());
        }

        private void CloseOverlay_OnClick(object sender, RoutedEventArgs e)
        {
            CloseOverlay();
        }

        /// <summary>
        /// Only the call that brings the counter to 0 hides the overlay, shows the main view and
        /// restores the layout saved by the first ShowOverlay. Earlier calls only raise
        /// OverlayClosed.
        /// </summary>
        public void CloseOverlay()
        {
            // Captured before any clearing, so handlers of OverlayClosed receive the element that
            // was shown.
            object content = OverlayContent.Content;
            if (Interlocked.Decrement(ref _nestedOverlayCounter) == 0)
            {
                OverlayContent.Content = null;
                Overlay.Visibility = Visibility.Collapsed;
                MainView.Visibility = Visibility.Visible;
                DockManager.Visibility = Visibility.Visible;
                
                // Restores the tool views closed by ShowOverlay. Clearing _tempLayout afterwards
                // tells Window_Closing that no overlay is open.
                _dockingManager.LoadLayout(_tempLayout);
                _tempLayout = null;
            }

            OverlayClosed?.Invoke(content, EventArgs.Empty);
        }

        private void CommandSwitchFullScreen_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            FullScreenMode = !FullScreenMode;
        }

        /// <summary>
        /// Serves as the filter passed to the save dialog. A folder matches if any document inside
        /// it is modified; any other document matches if it is modified itself.
        /// </summary>
        private bool ContainsModifiedDocuments(DocumentBase doc)
        {
            if (doc is DocumentFolder docfolder)
                return docfolder.GetAllDocuments().Where(item => item.Modified).Any();

            return doc.Modified;
        }

        /// <summary>
        /// Erzeugt die Fensterumgebung
        /// </summary>
        private void CreateToolViews()
        {
            // Runs during OnPluginsLoaded after LoadGlobalResources has resolved the status bar;
            // each startup step advances the progress value by one.
            using (StatusBar.CreateMessage("Erstelle Fenster..."))
            {
                StatusBar.ProgressValue++;

                _toolViews.CreateToolViews();

                // Every tool view gets a visibility toggle button and a show button, so these
                // views can be placed on toolbars.
                foreach (ToolView toolview in _toolViews)
                    CreateToolViewButtons(toolview);
            }

            // Single requires exactly one LogBoxView among the docked views; with none or several
            // it throws, and no ILogBox is registered.
            _unityContainer.RegisterInstance<ILogBox>(_dockingManager.GetViews<LogBoxView>().Single());
        }
        
        /// <summary>
        /// For a view named "Log", this creates "view_Log", whose checked state is two-way bound to
        /// IsViewVisible, and "show_Log", which calls Show. Both are enabled only while CanShowView
        /// is true, and both are filed under the category "Ansicht".
        /// </summary>
        private void CreateToolViewButtons(ToolView toolview)
        {
            ToolBarToggleButton button = new ToolBarToggleButton()
            {
                ID = "view_" + toolview.ViewName,
                Categorie = "Ansicht",
                DisplayName = toolview.Header,
                ToolTip = toolview.Description,
                ImageSource = toolview.Image
            };

            BindingOperations.SetBinding(button, ToolBarToggleButton.IsCheckedProperty, new Binding("IsViewVisible") { Source = toolview, Mode = BindingMode.TwoWay });
            BindingOperations.SetBinding(button, ToolBarToggleButton.IsEnabledProperty, new Binding("CanShowView") { Source = toolview });
            _toolBarService.ToolBarControls.Add(button.ID, button);

            ToolBarButton showbutton = new ToolBarButton()
            {
                ID = "show_" + toolview.ViewName,
                Categorie = "Ansicht",
                DisplayName = toolview.Header + " anzeigen",
                ToolTip = toolview.Description,
                ImageSource = toolview.Image,
                Command = new DelegateCommand(toolview.Show)
            };

            BindingOperations.SetBinding(showbutton, ToolBarButton.IsEnabledProperty, new Binding("CanShowView") { Source = toolview });
            _toolBarService.ToolBarControls.Add(showbutton.ID, showbutton);
        }

        /// <summary>
        /// Starts the fade-out storyboard from the window resources; FindResource throws if the
        /// resource is missing.
        /// </summary>
        private void HideSplashScreen()
        {
            Storyboard storyboard = (Storyboard)FindResource("FadeOutSplashScreen");
            storyboard.Begin(this);
        }

        /// <summary>
        /// Loads the default toolbar file from the application directory when it exists. Otherwise
        /// it builds the "Standard" set from all registered toolbar controls and activates it.
        /// </summary>
        private void Instance_InitializeToolbarSets(object sender, EventArgs e)
        {
            if (File.Exists(ToolBarConfigurationFilename))
                _toolBarService.LoadConfiguration(ToolBarConfigurationFilename);
            else
                // Toolbarset "Standard" ist per Default auszuwählen, da wir nicht darauf vertrauen können, dass Deserialize() das Standard-ToolbarSet wählt
                _toolBarService.CreateToolbarSetFromToolBarControls(DefaultToobarSetId).Activate();
        }

        /// <summary>
        /// Lädt alle globalen XAML Ressourcen der insterviewten Anwendung.
        /// </summary>
        private void LoadGlobalResources(Assembly assembly)
        {
            string filename = "pack://application:,,,/" + assembly.FullName + ";component/GlobalResources.xaml";
            try
            {
                // The dictionary is merged into the application resources, so keys defined in
                // plugin assemblies become available app-wide. Assemblies without the file raise
                // IOException, which is ignored.
                Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri(filename, UriKind.RelativeOrAbsolute) });
            }
            catch (IOException)
            {
                /* Ignore fileloading errors as not every library will have resources. */
            }
        }

        /// <summary>
        /// Also resolves the status bar, so this must run before any other startup step that writes
        /// to StatusBar.
        /// </summary>
        private void LoadGlobalResources()
        {
            _statusBar = _unityContainer.Resolve<IStatusBar>();

            using (StatusBar.CreateMessage("Lade Plugin Resourcen..."))
            {
                StatusBar.ProgressValue++;

                // Only assemblies marked with TalrovelAssemblyAttribute are searched for global
                // resources.
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies().Where(assembly => assembly.GetCustomAttributes<TalrovelAssemblyAttribute>().Any()))
                {
                    LoadGlobalResources(assembly);
                }
            }
        }

        /// <summary>
        /// Lädt die ToolBarItems und Resourcen des Hauptfensters.
        /// (und der Plugins, diese erst nach dem OnLoaded(), sonst sind die Plugin-resourcen nicht verfügbar!)
        /// </summary>
        private void LoadToolBarItems()
        {
            // Toolbar items of this window come first, then those of each loaded plugin. Only
            // after that are the toolbar sets reset and the user configuration applied, because
            // sets can refer to plugin items.
            using (StatusBar.CreateMessage("Lade Toolbars..."))
            {
                StatusBar.ProgressValue++;

                LoadToolBarItems(this);

                foreach (IPlugin plugin in _pluginService.LoadedPlugins)
                    LoadToolBarItems(plugin);

                // Toolbarsets erst hier nachladen, da sonst die Plugin-ToolBarItems undfind sind!
                _toolBarService.ResetToolbarSets();

                // If the user file has a bad format, the default file from the application
                // directory is loaded instead, if present; other exceptions are not caught.
                if (File.Exists(ToolBarUserConfigurationFilename))
                {
                    try
                    {
                        _toolBarService.LoadConfiguration(ToolBarUserConfigurationFilename);
                    }
                    catch (FileFormatException)
                    {
                        if (File.Exists(ToolBarConfigurationFilename))
                            _toolBarService.LoadConfiguration(ToolBarConfigurationFilename);
                    }
                }

                _toolBarsLoaded = true;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // After normal key handling, the key and the focused element go to the toolbar service
            // so it can handle key shortcuts.
            _toolBarService.HandleKey(e, FocusManager.GetFocusedElement(this));
        }

        /// <summary>
        /// Assigning ShutdownMode its own value is used as a probe; an InvalidOperationException
        /// from it is taken to mean that shutdown has begun.
        /// </summary>
        public static bool IsShuttingDown()
        {
            try
            {
                Application.Current.ShutdownMode = Application.Current.ShutdownMode;
                return false; // App is still running
            }
            catch (InvalidOperationException)
            {
                return true; // App is shutting down
            }
        }

        /// <summary>
        /// Runs when a project closes. It does nothing during shutdown, and it refuses to close
        /// while an active command prevents project closing. If nothing is modified, closing goes
        /// ahead. Otherwise it shows a tree of modified documents: OK saves the selected ones and
        /// lets the project close, and any other result cancels the close.
        /// </summary>
        private void Project_Closing(object sender, CancelEventArgs e)
        {
            if (IsShuttingDown())
                return;

            // prüfen ob sich die Anwendung in einem Ausgabedialog befindet
            if (_commandInterpreter.IsCommandActive && _commandInterpreter.ActiveCommand != null && _commandInterpreter.ActiveCommand.PreventsProjectClosing)
            {
                StudioDialogs.ShowMessageBox(
                    string.Format("Bitte beenden Sie den '{0}' Befehl vor dem Schließen des Projektes.", _commandInterpreter.ActiveCommand.Name),
                    "Hinweis",
                    StudioMessageBoxButton.OKOnly,
                    StudioMessageBoxImage.Warning,
                    StudioMessageBoxResult.OK
                );
                e.Cancel = true;
                return;
            }

            // Haben wir überhaupt noch ungespeicherte Dokumente?
            if (!_projectServices.ActiveProject.HasModifiedDocuments)
                return;

            // A new dialog from the factory each time; its header and icon are set before it is
            // shown.
            var selectableDocumentTreeControl = _selectableDocumentTreeDialogFactory.Invoke();
                selectableDocumentTreeControl.ViewModel.HeaderText = "Dokumente speichern";
                selectableDocumentTreeControl.ViewModel.Image = ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(), "Images/ProjectSave_48.png");


            bool? dialogResult = null;

            // The dialog is shown through the ExecuteInUiThread extension of the current thread's
            // dispatcher, and the result is captured in a local variable.
            Dispatcher.CurrentDispatcher.ExecuteInUiThread(() => dialogResult = ShowModifiedDocumentsToSave(selectableDocumentTreeControl));

            // Only documents still selected in the dialog are saved; documents that were
            // deselected close without saving.
            if (dialogResult == true)
                selectableDocumentTreeControl.ViewModel.GetSelectedDocuments().ToList().ForEach(doc => { doc.Save(); });
            else
                e.Cancel = true; // Abbrechen - Projektschließung wird unterbrochen.

            // After a confirmed close, the per-document prompt is unhooked from this project, so
            // closing its documents does not ask again.
            if (!e.Cancel)
                ((Project)sender).DocumentClosing -= Project_DocumentClosing;
        }

        /// <summary>
        /// Fills the tree with the active project, using ContainsModifiedDocuments as the filter,
        /// and shows it modally under a standard cursor.
        /// </summary>
        private bool? ShowModifiedDocumentsToSave(SelectableDocumentTreeDialog selectableDocumentTreeControl)
        {
            bool? dialogResult;

            using (new StandardCursor())
            {
                selectableDocumentTreeControl.ViewModel.SetProject(_projectServices.ActiveProject, ContainsModifiedDocuments);
                dialogResult = selectableDocumentTreeControl.ShowDialog();
            }

            return dialogResult;
        }

        /// <summary>
        /// Asks per modified document: Yes saves it, No lets it close unsaved, Cancel stops the
        /// close. Any other result throws. Unmodified documents and non-document senders pass
        /// without a prompt.
        /// </summary>
        private void Project_DocumentClosing(object sender, CancelEventArgs e)
        {
            DocumentBase doc = sender as DocumentBase;

            if ((doc != null) && doc.Modified)
            {
                // Änderungen in Dokument xy speichern?
                switch (StudioDialogs.ShowMessageBox(
                    string.Format("Möchten Sie die Änderungen in '{0}' speichern?", doc.FileNameWithoutPath),
                    "Achtung",
                    StudioMessageBoxButton.YesNoCancel,
                    StudioMessageBoxImage.Question,
                    StudioMessageBoxResult.Yes))
                {
                    case StudioMessageBoxResult.Yes:
                        doc.Save();
                        return;
                    case StudioMessageBoxResult.Cancel:
                        e.Cancel = true; // Abbrechen - Projektschließung unterbrechen/abbrechen.
                        return;
                    case StudioMessageBoxResult.No:
                        return; // Änderungen nicht speichern.
                    default:
                        throw new InvalidOperationException("Nicht vorgesehener Rückgabewert des Dialoges!");
                }
            }
        }

        /// <summary>
        /// Each project that becomes active gets both closing handlers attached and its name in the
        /// title. A null project resets the title to the display name.
        /// </summary>
        private void Projects_ActiveProjectChanged(object sender, ProjectEventArgs e)
        {
            if (e.Project != null)
            {
                SetTitle(e.Project.Name);

                e.Project.DocumentClosing += Project_DocumentClosing;
                e.Project.Closing += Project_Closing;
            }
            else
                SetTitle(null);
        }

        /// <summary>
        /// Registers the progress indicator first, then dialog and editor contracts. IEditor is
        /// registered as a container-controlled singleton, and IUiServices is resolved once and
        /// kept as an instance.
        /// </summary>
        private void RegisterResolvedDialogsAndViews()
        {
            RegisterProgressIndicator();

            _unityContainer.RegisterType<IEditor, DynamicEditor>(new ContainerControlledLifetimeManager());
            _unityContainer.RegisterType<IMessageBox, Talrovel.Common.WPF.Dialogs.MessageBox>();
            _unityContainer.RegisterType<IRtfViewerDialog, RtfViewerDialogWrapper>();
            _unityContainer.RegisterType<IPropertyDialog, PropertyDialog>();
            _unityContainer.RegisterInstance<IUiServices>(_unityContainer.Resolve<UiServices>());
            _unityContainer.RegisterType<IInputBoxDialog, InputBoxFassade>();
            _unityContainer.RegisterType<IListBoxSelectionDialog, ListBoxFassade>();
            _unityContainer.RegisterType<ITalrovelFileDialog, TalrovelFileDialog>();
            _unityContainer.RegisterType<IColumnChooserDialog, ColumnChooserDialog>();
            _unityContainer.RegisterType<Talrovel.Common.Printing.Contracts.Variables.IVariableEnvironmentProvider, Talrovel.Studio.UI.WPF.ViewModels.VariableEnvironmentProviderActiveProject>();
            _unityContainer.RegisterType<IProjektDeckblattEditor, ProjektDeckblattEditor>();
            _unityContainer.RegisterType<IConfigurationEditor, ConfigurationEditor>();
                   
            _unityContainer.RegisterType<ISeitenLayoutOptionen, StudioReportSeitenLayoutOptionen>();

            // Hersteller-Auswahl
            _unityContainer.RegisterType<IDialogViewer<StudioHerstellerAuswahlEditorViewModel>, DialogViewer<StudioHerstellerAuswahlEditorViewModel, HerstellerAuswahlEditor>>();
        }
        
        private void RegisterProgressIndicator()
        {
            // Time logging is on if any command-line argument, compared in upper case, equals
            // /TIMELOG.
            var timeLog = Environment.GetCommandLineArgs().Select(a => a.ToUpper()).Contains("/TIMELOG");

            // The lambda reads _applicationController when a progress window is created, so it
            // works only after OnPluginsLoaded has assigned that field.
            ProgressIndicatorWindow.ProgressWindowLifeTimeObjectFactory = () => _applicationController.CreateApplicationWindowDisabledBlock();

            // With time logging on, one object is registered for both IProgressIndicator and
            // ITimeTrackingController. Otherwise the normal indicator is paired with a fake
            // controller.
            if (timeLog)
            {
                var timeTrackingProgressIndicatorViewModel = new TimeTrackingProgressIndicatorViewModel(CreateProgressIndicatorWindow);
                _unityContainer.RegisterInstance<IProgressIndicator>(timeTrackingProgressIndicatorViewModel);
                _unityContainer.RegisterInstance<ITimeTrackingController>(timeTrackingProgressIndicatorViewModel);
            }
            else
            {
                _unityContainer.RegisterInstance<IProgressIndicator>(new ProgressIndicatorViewModel(CreateProgressIndicatorWindow));
                _unityContainer.RegisterInstance<ITimeTrackingController>(new Talrovel.Common.UiServices.Fakes.FakeTimeTrackingController());
            }
        }

        /// <remarks>
        /// For TimeLog.exe testing we need to wrap this in an <see cref="ExecuteInUiThread"/> call.
        /// </remarks>
        private ProgressIndicatorWindow CreateProgressIndicatorWindow()
        {
            return ExecuteInUiThread(Dispatcher.CurrentDispatcher, CreateProgressIndicatorWindowHelper);
        }

        /// <summary>
        /// Compares the given dispatcher with the application's dispatcher. From another thread,
        /// the window is created through a synchronous Invoke on the application's dispatcher. On
        /// the UI thread, or when there is no Application, it is created directly.
        /// </summary>
        private static ProgressIndicatorWindow ExecuteInUiThread(Dispatcher dispatcher, Func<ProgressIndicatorWindow> creationFunc)
        {
            if (Application.Current != null && Application.Current.Dispatcher != dispatcher)
                return Application.Current.Dispatcher.Invoke(creationFunc);
            else
                return creationFunc();
        }

        private ProgressIndicatorWindow CreateProgressIndicatorWindowHelper()
        {
            var progressIndicatorWindow = new Common.UiServices.Progress.Implementation.ProgressIndicatorWindow();
            var windowInteropHelper = new WindowInteropHelper(progressIndicatorWindow);
            // Making the process main window the owner through interop ties the progress window to
            // the main window without needing a WPF Window reference.
            windowInteropHelper.Owner = Process.GetCurrentProcess().MainWindowHandle;
            return progressIndicatorWindow;
        }

        /// <summary>
        /// Reads the command registrations and adds one toolbar button per command that is not
        /// hidden, keyed by its command string.
        /// </summary>
        private void RegisterStudioCommandsAsToolBarButtons()
        {
            using (StatusBar.CreateMessage("Lade Befehle..."))
            {
                StatusBar.ProgressValue++;

                _commandInterpreter.RegisterCommandsFromXml();

                // Erzeuge für jedes Kommando einen TalrovelToolBarButton, der dieses Kommando enthält.
                foreach (var commandInfo in _commandInterpreter.CommandRegistrations.Where(x => !x.Hidden))
                {
                    // The display name falls back to the command string when there is no menu
                    // text. A custom adapter type must be castable to CommandAdapter and have a
                    // constructor that takes the command string.
                    var toolbarButton = new ToolBarButton()
                    {
                        ID = commandInfo.CommandString,
                        Categorie = commandInfo.Category,
                        DisplayName = commandInfo.MenuText ?? commandInfo.CommandString,
                        ToolTip = commandInfo.ToolTip,
                        Command = commandInfo.CommandAdapterType == null
                                      ? new CommandAdapter(commandInfo.CommandString)
                                      : (CommandAdapter)Activator.CreateInstance(commandInfo.CommandAdapterType, commandInfo.CommandString),
                        ImageSource = commandInfo.ImageSource
                    };

                    _toolBarService.ToolBarControls.Add(commandInfo.CommandString, toolbarButton);
                }
            }
        }

        /// <summary>
        /// Searches marked assemblies for concrete subclasses of Perspective and registers each
        /// with the toolbar service, using its type name as both arguments.
        /// </summary>
        private void RegistrierePerspektiven()
        {
            using (StatusBar.CreateMessage("Registriere Perspektiven..."))
            {
                StatusBar.ProgressValue++;

                var perspectiveTypes = from assembly in AppDomain.CurrentDomain.GetAssemblies()
                                       where assembly.GetCustomAttributes<TalrovelAssemblyAttribute>().Any()
                                       from type in assembly.GetTypes()
                                       let a = new { assembly, type }
                                       where typeof(Engine.Perspectives.Perspective).IsAssignableFrom(a.type) && !a.type.IsAbstract
                                       select a.type;

                foreach (var type in perspectiveTypes)
                    _toolBarService.AddPerspective(type.Name, type.Name);
            }
        }

        private void SetTitle(string projectname)
        {
            // Loads the cover sheet from the active project when there is one, and passes null
            // otherwise.
            var deckblatt = _projectServices.ActiveProject?.LadeProjektDeckblatt();
            SetTitle(projectname, deckblatt);
        }

        /// <summary>
        /// For display name D, project number P-7, name Hall, postcode 10115 and town Berlin, the
        /// title is "D // P-7 - Hall - 10115 Berlin". With no project name, the title is just D.
        /// With a project name but no cover sheet, the three parts stay empty.
        /// </summary>
        private void SetTitle(string projectname, ProjektDeckblatt projektDeckblatt)
        {
            string nameProjekt = String.Empty;
            string plzOrtProjekt = String.Empty;
            string projNr = String.Empty;
            if (projektDeckblatt != null)
            {
                projNr = projektDeckblatt.ProjektNummer;
                nameProjekt = projektDeckblatt.ProjektBezeichnung;
                plzOrtProjekt = $"{projektDeckblatt.Liegenschaft.Postleitzahl} {projektDeckblatt.Liegenschaft.Ort}";
            }

            Title = this.ApplicationInfo.InstallationInfo.Installation.DisplayName;

            if (!string.IsNullOrEmpty(projectname))
                Title += $" // {projNr} - {nameProjekt} - {plzOrtProjekt}";
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// Order matters. LoadGlobalResources resolves the status bar that every later step writes
        /// to. The command interpreter is needed before commands become buttons. Toolbar items come
        /// last, after all buttons and perspectives exist.
        /// </summary>
        private void OnPluginsLoaded(object sender, EventArgs e)
        {
            LoadGlobalResources();
            CreateToolViews();

            _commandInterpreter = ServiceLocator.Resolve<ICommandInterpreter>();
            _applicationController = ServiceLocator.Resolve<IApplicationController>();

            RegisterStudioCommandsAsToolBarButtons();
            RegistrierePerspektiven();
            LoadToolBarItems();
        }

        /// <summary>
        /// Returns early if the status bar was never resolved, which means OnPluginsLoaded has not
        /// run.
        /// </summary>
        private void OnPluginsStarted(object sender, EventArgs e)
        {
            if (StatusBar == null)
                return;

            using (StatusBar.CreateMessage("Gleich geht's los..."))
            {
                StatusBar.ProgressValue++;

                HideSplashScreen();

                // The UI configuration is applied to the docking manager before any project is
                // opened.
                UIConfigurationSection.DefaultSection.Configure(_dockingManager);

                // The first argument after the program path is taken as a project file.
                string filename = Environment.GetCommandLineArgs().Skip(1).FirstOrDefault();

                // A project from the command line is opened only if that file exists. Otherwise
                // the configuration tries to reopen the last project.
                bool projekt_laden = !string.IsNullOrEmpty(filename) && File.Exists(filename);

                if (!projekt_laden)
                    UIConfigurationSection.DefaultSection.TryOpenLastProject(_dockingManager);

                if (projekt_laden)
                    _projectServices.OpenProject(filename);
            }
        }

        /// <summary>
        /// Lädt über Reflection die ToolBarItems der Anwendung.
        /// </summary>
        private void LoadToolBarItems(object obj)
        {
            // Uses the runtime type's assembly, so the window and each plugin read
            // ToolBars/ToolBarItems.xaml from their own assembly. Assemblies without the file
            // raise IOException, which is ignored.
            Type objType = obj.GetType();

            string filename = "pack://application:,,,/" + objType.Assembly.FullName + ";component/ToolBars/ToolBarItems.xaml";
            try
            {
                var source = new ResourceDictionary() { Source = new Uri(filename, UriKind.RelativeOrAbsolute) };
                _toolBarService.RegisterToolBarItemsFromResourceDictionary(source);
            }
            catch (IOException)
            {
                /* Ignore fileloading errors as not every library will have toolbaritems. */
            }
        }

        /// <summary>
        /// An open overlay cancels this close and is closed instead, so a second close attempt is
        /// needed. Otherwise the UI configuration is stored, the active project is closed, and
        /// toolbars are saved if they were loaded.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (_tempLayout != null)
            {
                e.Cancel = true;
                CloseOverlay();
                return;
            }

            UIConfigurationSection.DefaultSection.UpdateConfiguration(_dockingManager);

            // Projekt schließen
            if (_projectServices.ActiveProject != null)
            {
                _projectServices.ActiveProject.Close(false);
                // If the project is still active after Close, its closing was cancelled, for
                // example in the save prompt, so the window stays open.
                e.Cancel = _projectServices.ActiveProject != null;
            }

            if (_toolBarsLoaded)
                SaveToolbarConfiguration();
        }

        /// <summary>
        /// Shuts the engine down after the window has closed.
        /// </summary>
        private void _MainWindow_Closed(object sender, EventArgs e)
        {
            StudioEngine.Terminate();
        }

        /// <summary>
        /// Handles a second application instance that was started by the user.
        /// Loads the given project in the running instance.
        /// </summary>
        /// <param name="cmdLineArgs"></param>
        public void OnSecondAppInstanceStarted(string[] cmdLineArgs)
        {
            // Only acts when a second argument (a file) is present: it brings this window forward
            // and restores it from minimized. The project opens only if no command or script is
            // running and background tasks are enabled; otherwise the window is just activated.
            if (cmdLineArgs.Length >= 2 && !string.IsNullOrEmpty(cmdLineArgs[1]))
            {
                Activate();

                if (WindowState == WindowState.Minimized)
                    WindowState = WindowState.Normal;

                string filename = cmdLineArgs[1];
                if (!_commandInterpreter.IsCommandActive && !_commandInterpreter.IsExecutingScript && _applicationController.AreBackgroundTasksEnabled)
                    _commandInterpreter.ExecuteCommand<OpenProjectCommand>(filename);
            }
        }
        #endregion Events


        // ReSharper disable InconsistentNaming

        /// <summary>
        /// Erstellt die Selektionsseitenoptionen von-bis mit globalen Einstellungen aus der Registry.
        /// </summary>
        public class StudioReportSeitenLayoutOptionen : ReportSeitenLayoutOptionen
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="configurationDataRepository"></param>
            public StudioReportSeitenLayoutOptionen(IConfigurationDataRepository configurationDataRepository) :
                base(configurationDataRepository.GetObject<SeitenLayoutOptionen>())
            {
            }
        }

        /// <summary>
        /// Delegates to the application controller, so it must not be called before OnPluginsLoaded
        /// has assigned it.
        /// </summary>
        private IDisposable CreateDisabledBlock() { return _applicationController.CreateApplicationWindowDisabledBlock(); }

        // ReSharper restore InconsistentNaming
    }
}
