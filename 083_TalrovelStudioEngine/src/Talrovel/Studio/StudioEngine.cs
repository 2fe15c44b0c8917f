/*
 * Starts up and shuts down the studio around one shared Unity container. The static constructor
 * registers application info and folders. InitStudioEngine checks the assortment against the
 * license and registers configuration and core services. Initialize locks the license and applies
 * the unity config section, and LoadPlugins loads product data, components and plugins and hooks
 * the document events. Terminate saves, unloads and disposes everything. Callers must keep this
 * order, because later steps resolve what earlier ones registered and use _statusbar and
 * _pluginService, which are set only in RegisterServices. HandleException shows errors in the
 * studio dialogs and falls back to the Windows message box.
 */
namespace Talrovel.Studio
{
    #region Usings

    using System;
    using System.Configuration;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Threading;

    using Talrovel.Common;
    using Talrovel.Common.BrowserControl;
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Contracts;
    using Talrovel.Common.Exceptions;
    using Talrovel.Common.Installation;
    using Talrovel.Common.Services;
    using Talrovel.Common.Services.Contracts;
    using Talrovel.Common.Services.Contracts.Configuration;
    using Talrovel.Common.Services.Contracts.Persistence;
    using Talrovel.Common.Services.Persistence;
    using Talrovel.Common.UiServices;
    using Talrovel.Common.UiServices.Messages;
    using Talrovel.Common.UiServices.ViewModels;
    using Talrovel.Core.BauteilLibrary.Contracts;
    using Talrovel.Core.BauteilLibrary.Repositories;
    using Talrovel.Core.Hydraulic.Services;
    using Talrovel.Core.Material.Contracts;
    using Talrovel.Core.Material.Implementation;
    using Talrovel.Core.Material.Model;
    using Talrovel.Core.Material.Repositories;
    using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
    using Talrovel.Core.Products;
    using Talrovel.Core.Partslist.Generator;
    using Talrovel.Material.Articles.Contract.Model;
    using Talrovel.Messages.Contracts;
    using Talrovel.Messages.Services;
    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Engine.Contracts.UserInterface;
    using Talrovel.Studio.Engine.DocumentModel;
    using Talrovel.Studio.Engine.Events;
    using Talrovel.Studio.Engine.Infos;
    using Talrovel.Studio.Engine.PluginModel;
    using Talrovel.Studio.Engine.Properties;
    using Talrovel.Studio.Engine.Resolver;
    using Talrovel.Studio.Engine.Services;
    using Talrovel.Studio.Engine.Services.Application;
    using Talrovel.Studio.Engine.Services.Licensing;
    using Talrovel.Studio.Engine.Services.MessageLogger;
    using Talrovel.Studio.Engine.Services.UserInterface;
    using Talrovel.Studio.Engine.ViewModels;
    using Talrovel.Studio.Services;
    using Talrovel.Ui.Wpf;
    using Talrovel.Ui.Wpf.Dialogs.MessageBox;

    using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
    using Microsoft.Practices.Prism.PubSubEvents;
    using MessageBox = System.Windows.MessageBox;
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Unity.Configuration;

    using Licensing = Talrovel.Licensing;

    #endregion

    /// <summary>
    ///     Kapselt die Interaktionen mit der Studio-Anwendung.
    ///     Stellt alle Dienste bereit, die vom Studio benötigt werden und verwaltet deren Lebenszyklus.
    ///     Die Dienste können über den Konstruktor bezogen werden.
    /// </summary>
    public static class StudioEngine
    {
        #region Static Fields

        /// <summary>
        ///     The application folders.
        /// </summary>
        private static readonly IApplicationFolders ApplicationFolders;

        /// <summary>
        /// Stellt den Dependency Injection Container bereit.
        /// </summary>
        private static readonly IUnityContainer UnityContainer;

        /// <summary>
        /// Set only when the Studio license is Full. The concrete repository is kept here so that
        /// OnTerminated can dispose it and RegisterServices can read its ManufacturerRepository,
        /// while the container holds the filtered wrapper.
        /// </summary>
        private static MaterialRepository _materialRepository;

        /// <summary>
        /// Assigned in RegisterServices. LoadPlugins, both document event handlers and Terminate
        /// read it, so RegisterServices must have got as far as its assignment.
        /// </summary>
        private static PluginService _pluginService;

        /// <summary>
        /// Created in RegisterServices and used by LoadPlugins for its progress and status texts.
        /// </summary>
        private static IStatusBar _statusbar;

        /// <summary>
        /// Detects whether the exception handler is in a recursive call.
        /// </summary>
        private static bool _isRecursiveCall;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="StudioEngine"/> class.
        /// </summary>
        static StudioEngine()
        {
            // The static constructor runs once, before StudioEngine is first used. The container
            // comes from ServiceLocator, so everything registered here can also be resolved
            // through ServiceLocator.
            UnityContainer = ServiceLocator.UnityContainer;

            // Bereitstellen der Anwendungsinformationen des Studios
            var applicationInfo = new ApplicationInfo();
            UnityContainer.RegisterInstance<IApplicationInfo>(applicationInfo);

            // The assignment inside the call stores the folders in the static field and also
            // registers the same object under its own type.
            UnityContainer.RegisterInstance(ApplicationFolders = applicationInfo.Directories);
        }

        #endregion

        #region Public Events

        /// <summary>
        ///     Wird aufgerufen, wenn alle Plugins geladen wurden.
        /// </summary>
        /// <remarks>
        ///     An diesem Zeitpunkt sind die Plugins noch nicht gestartet, da sie erst die Studio-Engine initialisieren.
        /// </remarks>
        public static event EventHandler PluginsLoaded;

        /// <summary>
        ///     Wird aufgerufen, wenn alle Plugins vollständig gestartet wurden.
        /// </summary>
        /// <remarks>
        ///     An diesem Zeitpunkt sind die Plugins vollständig gestartet, die Plugin-Dienste sind hergestellt.
        /// </remarks>
        public static event EventHandler PluginsStarted;

        /// <summary>
        ///     Wird aufgerufen, nachdem die Studio-Engine und die Plugins beendet wurden.
        /// </summary>
        /// <remarks>
        ///     An diesem Zeitpunkt sind die Plugins entfernt und alle Dateien freigegeben. Die Anwendung kann nun beendet werden.
        /// </remarks>
        public static event EventHandler Terminated;

        /// <summary>
        ///     Wird aufgerufen, wenn die Studio-Engine und die Plugins beendet werden sollen.
        /// </summary>
        /// <remarks>
        ///     An diesem Zeitpunkt sind die Plugins noch aktiv. Die Plugin-Dienste stehen noch bereit.
        /// </remarks>
        public static event EventHandler Terminating;

        #endregion

        #region Public Properties

        /// <summary>
        ///     Gets the active project, selected product and status message
        /// </summary>
        public static IProjectServices Projects { get; private set; }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets the configuration.
        /// </summary>
        private static ConfigurationDataRepository Configuration { get; set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        ///     Richtet Lizenz, Sortiment, Konfiguration und die Dienste der Studio-Engine ein.
        /// </summary>
        /// <param name="commandLineAssortment">Das über die Befehlszeile angegebene Sortiment.</param>
        /// <returns><c>false</c>, wenn das Sortiment nicht unterstützt wird, sonst <c>true</c>.</returns>
        public static bool InitStudioEngine(string commandLineAssortment)
        {
            // Registered first because Initialize, LoadComponents, RegisterServices and Terminate
            // all resolve ILicenseService from the container.
            var licenseService = new LicenseService();
            UnityContainer.RegisterInstance<ILicenseService>(licenseService);

            // Sets ApplicationAssortment.Instance from the installation info and the command-line
            // value. The check below reads Instance, so this call must come first.
            ApplicationAssortment.Init(licenseService.InstallationInfo, commandLineAssortment);

            // The license ids are wrapped as AssortmentId and put into a set, so the test depends
            // on how AssortmentId defines equality. If the license offers no ids, the set is empty
            // and startup stops here.
            var availableAssortments = licenseService.AvailableAssortmentIds.Select(id => new AssortmentId(id)).ToHashSet();
            if (!availableAssortments.Contains(ApplicationAssortment.Instance.AssortmentId))
            {
                // MessageBox is an alias for System.Windows.MessageBox, so this is the plain
                // Windows dialog, not StudioDialogs.
                MessageBox.Show(
                    string.Format(Resources.Startup_Produkt_Sortiment_wird_nicht_unterstützt, ApplicationAssortment.Instance.AssortmentId),
                    Resources.StudioEngine_Fehler,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                // On false, configuration and services stay unregistered, and _statusbar and
                // _pluginService stay null for the later startup methods.
                return false;
            }

            var applicationController = new ApplicationController();
            UnityContainer.RegisterInstance<IApplicationController>(applicationController);

            // |DataDirectory| in ADO.NET connection strings resolves to this AppDomain value. Both
            // this value and the process variable for the log folder must be set before later
            // configuration in this process reads them.
            AppDomain.CurrentDomain.SetData("DataDirectory", Path.Combine(ApplicationFolders.ProgramData, "Database"));
            Environment.SetEnvironmentVariable("StudioLogFileDir", Path.Combine(ApplicationFolders.ProgramData, "LogFiles"), EnvironmentVariableTarget.Process);

            // Enterprise Library allows the exception manager to be set only once, because of the
            // true passed in ConfigureEnterpriseLibrary, so InitStudioEngine may run only once per
            // process.
            ConfigureEnterpriseLibrary();

            // RegisterServices, OnPluginsLoaded, ResetStudioConfiguration and Terminate all use
            // Configuration, so it must exist before any of them runs.
            Configuration = new ConfigurationDataRepository(ApplicationFolders.UserConfigDirectory);
            UnityContainer.RegisterInstance<IConfigurationDataRepository>(Configuration);

            try
            {
                // A failure here is shown to the user but does not stop startup. The method still
                // returns true, with services registered only up to the step that threw.
                RegisterServices(UnityContainer);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return true;
        }

        /// <summary>
        /// An AggregateException with exactly one inner exception is unwrapped, again and again if
        /// needed, so a failed task shows its real cause; with zero or several inner exceptions it
        /// is shown as a whole. _isRecursiveCall makes an exception that arrives while another is
        /// being shown return at once without showing anything.
        /// </summary>
        public static void HandleException(Exception ex)
        {
            if (ex is AggregateException aggregateException && aggregateException.InnerExceptions.Count == 1)
            {
                HandleException(aggregateException.InnerExceptions.Single());
                return;
            }

            #region Merkwürdiger Fallback zum WindowsMessageBox weil TalrovelMsgBox beim Abfangen von Exceptions im XAML Parser nicht funktioniert

            // -> irgendwo wird DispatcherUnhandledExceptionEventArgs.Handled = true; gesetzt!

            if (_isRecursiveCall)
            {
                // A second exception raised while the first is still being shown opens no dialog
                // of its own.
                return;
            }

            try
            {
                _isRecursiveCall = true;
                ShowException(ex, false);
            }
            catch
            {
                // This second attempt uses the Windows message box and runs while _isRecursiveCall
                // is still true. If it throws as well, the exception leaves HandleException after
                // the finally block has reset the flag.
                ShowException(ex, true);
            }
            finally
            {
                _isRecursiveCall = false;
            }

            #endregion
        }

        /// <summary>
        ///     Shows the exception.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="useWindowsMessageBox">if set to <c>true</c> [use windows message box].</param>
        private static void ShowException(Exception ex, bool useWindowsMessageBox)
        {
            // There are three cases. User-operation exceptions show their message unless they are
            // Silent. NotImplementedException shows a fixed resource text. Any other exception
            // shows its full ToString in the error report dialog, or in a Windows box when the
            // fallback is requested.
            if (ex is InvalidUserOperationException userOperationException)
            {
                string title = null;
                if (!string.IsNullOrEmpty(userOperationException.Title))
                {
                    title = userOperationException.Title;
                }

                // A silent exception shows nothing and falls through to the end of the method.
                if (!userOperationException.Silent)
                {
                    if (useWindowsMessageBox)
                    {
                        MessageBox.Show(userOperationException.Message, title, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    else
                    {
                        // Passing null on purpose replaces the default caption "Hinweis", so an
                        // exception with an empty Title gets a null caption, not the default one.
                        StudioDialogs.ShowMessageBox(userOperationException.Message, title);
                        return;
                    }
                }
            }
            else if (ex is NotImplementedException)
            {
                if (useWindowsMessageBox)
                {
                    MessageBox.Show(Resources.Error_FunctionNotAvailable);
                }
                else
                {
                    StudioDialogs.ShowMessageBox(Resources.Error_FunctionNotAvailable);
                }
            }
            else
            {
                if (useWindowsMessageBox)
                {
                    MessageBox.Show(ex.ToString(), Resources.Error_AnErrorOccurred, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    // The viewer is resolved from the container, so this path needs the container
                    // to be alive and IDialogViewer<ErrorReportViewModel> to be registered. If
                    // resolving throws, HandleException tries again with the Windows box.
                    var errorWindow = UnityContainer.Resolve<IDialogViewer<ErrorReportViewModel>>();
                    errorWindow.ViewModel.ErrorMessage = ex.ToString();
                    // Dispatcher.CurrentDispatcher belongs to the thread that is handling the
                    // exception, and one is created for that thread if it has none.
                    Dispatcher.CurrentDispatcher.ExecuteInUiThread(
                        () =>
                        {
                            errorWindow.ShowDialog();
                        });
                }
            }
        }

        /// <summary>
        ///     Startet den <see cref="StudioEngine" />.
        /// </summary>
        public static void Initialize(out bool resetPluginConfigurations)
        {
            // Stays false unless the user confirms the reset prompt.
            resetPluginConfigurations = false;

            var licenseService = UnityContainer.Resolve<ILicenseService>();
            // The license stays locked until Terminate releases it.
            licenseService.LockLicense();

            // ModifierKeys must equal Control exactly, so holding Ctrl together with Shift or Alt
            // at startup does not bring up the reset prompt.
            if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
            {
                ResetStudioConfiguration(out resetPluginConfigurations);
            }

            // Runs after the optional reset, so registrations from the unity config section
            // replace earlier registrations of the same type and name.
            LoadConfiguration();
        }

        /// <summary>
        ///     Lädt alle Plugins von der StudioEngine.
        /// </summary>
        public static async void LoadPlugins(bool resetPluginConfigurations)
        {
            // Progress is measured on a scale of six, and this method itself sets only the first
            // step.
            _statusbar.ProgressMax = 6;
            _statusbar.ProgressValue = 1;

            // Product data starts loading in the background. The two factories below block on its
            // tasks only when their type is first resolved, and the container-controlled lifetime
            // then keeps that one result.
            ProductDataLoader.Start(ApplicationFolders.ProgramData, ApplicationFolders.UserConfigDirectory);
            UnityContainer.RegisterType<IUnfilteredProductData>(
                new ContainerControlledLifetimeManager(),
                new InjectionFactory(u => ProductDataLoader.GetUnfilteredProductDataAsync().Result));

            UnityContainer.RegisterType<IProductServices>(
                new ContainerControlledLifetimeManager(),
                new InjectionFactory(u => ProductDataLoader.GetProductServicesAsync().Result));


            // Components load on the thread pool while the plugins load. The task is awaited
            // before StartPlugins, so plugins start only after the component repositories are
            // registered. Any exception from LoadComponents is rethrown at that await.
            var loadComponentsTask = new Task(LoadComponents);
            loadComponentsTask.Start();

            _statusbar.ShowInfo(Resources.Status_LoadPlugins);
            // Load Plugins
            _pluginService.LoadingPlugin += (sender, fileName) =>
                {
                    _statusbar.ShowInfo(string.Format(Resources.Status_LoadingPlugin, fileName));
                };

            // Each line of ignoredPlugins.config becomes one entry of the disabled list. Without
            // the file, null is passed instead.
            string[] disabledPlugins = null;
            var disabledPluginsFileName = Path.Combine(ApplicationFolders.UserConfigDirectory, "ignoredPlugins.config");
            if (File.Exists(disabledPluginsFileName))
            {
                disabledPlugins = File.ReadAllLines(disabledPluginsFileName);
            }

            // Plugins einlesen
            var plugins = await _pluginService.LoadPluginsAsync(ApplicationFolders.ApplicationDirectory, disabledPlugins, "*.plugin.dll");
            // This runs after loading but before StartPlugins, so commands are registered and
            // PluginsLoaded is raised while the plugins are loaded but not yet started.
            OnPluginsLoaded();

            // The flag comes from the confirmed Ctrl-key prompt in Initialize. Resetting needs the
            // plugins loaded, so it can only happen here.
            if (resetPluginConfigurations)
            {
                _pluginService.ResetConfigurations();
            }

            _statusbar.ShowInfo(Resources.Status_LoadComponents);

            await Task.WhenAll(loadComponentsTask);

            _pluginService.StartPlugins();

            // Each document asks the plug-ins for its services: registered while it opens, started once it is open.
            var globalEventAggregator = UnityContainer.Resolve<IGlobalEventAggregator>();
            globalEventAggregator.Subscribe<DocumentOpeningEvent>(OnDocumentOpening);
            globalEventAggregator.Subscribe<DocumentOpenedEvent>(OnDocumentOpened);

            _statusbar.ShowInfo(string.Format(Resources.Status_LoadedPlugins, plugins.Count()));

            OnPluginsStarted();

            // Runs last, after PluginsStarted has been raised.
            PartsListServicesManager.Instance.Init(ApplicationFolders.ProgramData);
        }

        private static void OnDocumentOpening(DocumentOpeningEvent e)
        {
            foreach (var plugin in _pluginService.LoadedPlugins.Where(p => HandlesFile(p, e.FileExtension)))
            {
                // Each matching plugin registers into the document's own container,
                // e.UnityContainer, not into the global one.
                plugin.RegisterDocumentServices(e.Sender, e.UnityContainer, e.FileExtension);
            }
        }

        /// <summary>
        /// A plug-in that names its file extensions gets only documents of those; one that names none gets all.
        /// </summary>
        private static bool HandlesFile(IPlugin plugin, string fileExtension)
        {
            // Case is ignored, so a plugin listing ".xyz" matches ".XYZ". The strings are
            // otherwise compared as given, so ".xyz" and "xyz" do not match.
            return !plugin.SupportedFileExtensions.Any()
                   || plugin.SupportedFileExtensions.Contains(fileExtension, StringComparer.OrdinalIgnoreCase);
        }

        private static void OnDocumentOpened(DocumentOpenedEvent e)
        {
            foreach (var plugin in _pluginService.LoadedPlugins.Where(p => HandlesFile(p, e.FileExtension)))
            {
                // Uses the same HandlesFile test as OnDocumentOpening, so for one extension the
                // same plugins get both calls, as long as LoadedPlugins does not change between
                // the two events.
                plugin.StartDocumentServices(e.Sender, e.UnityContainer, e.FileExtension);
            }
        }

        /// <summary>
        ///     Beendet den <see cref="StudioEngine" />.
        /// </summary>
        public static void Terminate()
        {
            // Terminating is raised while plugins are still running. Configuration is then saved,
            // plugins unloaded and the license released, and only after that is the container
            // disposed and Terminated raised.
            OnTerminating();
            Configuration.Data.Save();
            _pluginService.UnloadPlugins();

            // Resolved before Dispose, because the container cannot be used once it has been
            // disposed.
            UnityContainer.Resolve<ILicenseService>().ReleaseLicense();
            // Disposing the container also disposes the instances it holds under
            // container-controlled lifetimes, and RegisterInstance uses that lifetime by default.
            UnityContainer.Dispose();

            OnTerminated();
        }

        #endregion

        #region Methods

        internal static void OnPluginsLoaded()
        {
            // If any step throws, the exception is shown through HandleException and the remaining
            // steps, including the PluginsLoaded event, are skipped. LoadPlugins carries on either
            // way.
            try
            {
                // The cast requires the registered ICommandInterpreter to be exactly
                // CommandInterpreter. A different registration, for example one from the unity
                // config section, makes the cast throw.
                var interpreter = (CommandInterpreter)ServiceLocator.Resolve<ICommandInterpreter>();
                interpreter.RegisterAllCommandsViaReflection();
                new SeitenLayoutOptionen();

                Configuration.Data.RegisterEditableConfigurationSections();
                // The container builds AutoSaveService from its constructor dependencies.
                // Registering that instance makes every later resolve return the same object.
                var autoSaveService = UnityContainer.Resolve<AutoSaveService>();
                UnityContainer.RegisterInstance(autoSaveService);

                // The sender is null because the class is static.
                PluginsLoaded?.Invoke(null, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        internal static void OnPluginsStarted()
        {
            PluginsStarted?.Invoke(null, EventArgs.Empty);
        }

        private static void ConfigureEnterpriseLibrary()
        {
            var exManager =
                new ExceptionPolicyFactory(
                    Microsoft.Practices.EnterpriseLibrary.Common.Configuration.ConfigurationSourceFactory.Create()).CreateManager();
            // Passing true makes a second call throw instead of replacing the manager.
            ExceptionPolicy.SetExceptionManager(exManager, true);
        }

        private static void LoadComponents()
        {
            // The installation's component library (of its derivat, under the program data), as 103's DpniProductData
            // loads it: a library the program loaded before stays the shared one.
            var derivat = UnityContainer.Resolve<ILicenseService>().InstallationInfo.GetDerivat();
            ComponentRepository.DefaultInstance = ComponentRepository.DefaultInstance ??
                ComponentRepository.GetForPathAndId(Path.Combine(ApplicationFolders.ProgramData, "BauteilLibrary"), derivat.Id, null);

            // Both interfaces get the same instance, so component lookups and group lookups share
            // one library.
            UnityContainer.RegisterInstance<IComponentRepository>(ComponentRepository.DefaultInstance);
            UnityContainer.RegisterInstance<IBauteilGruppenRepository>(ComponentRepository.DefaultInstance);
            // Created once, on first resolve, by which time the repository registrations above are
            // in place.
            UnityContainer.RegisterType<IBauteilFactory, BauteilFactory>(new ContainerControlledLifetimeManager());
        }

        private static void LoadConfiguration()
        {
            // If the config file has no "unity" section, or the section is of another type, the as
            // cast gives null and nothing is configured.
            var configSection = ConfigurationManager.GetSection("unity") as UnityConfigurationSection;
            configSection?.Configure(UnityContainer);
        }

        private static void OnTerminated()
        {
            // Terminated handlers run before the material repository is disposed.
            Terminated?.Invoke(null, EventArgs.Empty);

            // Wird hier entfernt damit auch die wmz in DrawWmZSketchAdapter.dispose aufgerufen wird.
            _materialRepository?.Dispose();
        }

        private static void OnTerminating()
        {
            Terminating?.Invoke(null, EventArgs.Empty);
        }

        /// <summary>
        /// Resolving a concrete class builds it from the registrations that exist at that moment,
        /// so moving a registration below a Resolve in this method hides it from the object that
        /// Resolve builds.
        /// </summary>
        private static void RegisterServices(IUnityContainer unityContainer)
        {
            // Dienste zum Ermitteln eines Services bzw eines Plugins registrieren
            unityContainer.RegisterType(typeof (IFactory<>), typeof (Factory<>), new ContainerControlledLifetimeManager());

            // Dienste des Studios bereitstellen            
            unityContainer.RegisterType<IHelpContentProvider, HelpContentProvider>(new ContainerControlledLifetimeManager());

            //Nachrichtendienste bereitstellen.    
            unityContainer.RegisterInstance<IMessageGroupProvider>(new MessageGroupProvider());

            // Erfolgsmeldungen werden nur global für Studio angezeigt.
            unityContainer.RegisterType<ISuccessMessageFactory, SuccessMessageFactory>(new ContainerControlledLifetimeManager());
            // Registered without a lifetime manager, so every resolve creates a new handler or
            // dispatcher.
            unityContainer.RegisterType<IExceptionHandler, DefaultExceptionHandler>();
            unityContainer.RegisterType<IUiDispatcher, UiDispatcher>();

            // Ereignisaggregator für alle von STUDIO genutzten Dienste bereitstellen
            var globalEventAggregator = new ActiveDocumentGlobalEventAggregator(new Factory<IActiveDocumentService>());
            // The same object serves both IGlobalEventAggregator and
            // IActiveDocumentEventAggregator. Its ActiveDocumentService is set further down, once
            // the project services exist.
            unityContainer.RegisterInstance<IGlobalEventAggregator>(globalEventAggregator);
            unityContainer.RegisterInstance<IActiveDocumentEventAggregator>(globalEventAggregator);

            // Typumwandlung 
            unityContainer.RegisterInstance<IFormatableTypesRepository>(FormatableTypesRepository.Instance);

            // Konfiguration
            unityContainer.RegisterInstance(Configuration);

            // Statusbar Verwaltung.
            _statusbar = new StatusBarViewModel();

            // Nachrichtendienste für PlugIns registrieren.
            var messageCollection = unityContainer.Resolve<StudioMessageCollection>();
            unityContainer.RegisterInstance<IMessageCollection>(messageCollection);

            unityContainer.RegisterInstance<IStatusBar>(_statusbar);
            // The status text can be set only after _statusbar is created, so this line cannot
            // move above that point.
            _statusbar.StatusText = Resources.StudioEngine_RegisterServices_Starte___;

            var projectServices = unityContainer.Resolve<ProjectServices>();
            // One ProjectServices instance serves as the aggregator's active-document service, as
            // the Projects property, and as both the IProjectServices and IActiveDocumentService
            // registrations.
            globalEventAggregator.ActiveDocumentService = projectServices;
            Projects = projectServices;

            // Include for backwards compatibility. New code should use the Projects property
            unityContainer.RegisterInstance<IProjectServices>(projectServices);

            unityContainer.RegisterInstance<IActiveDocumentService>(projectServices);

            // The assignment stores the resolved PluginService in _pluginService and also
            // registers it as IPluginService.
            unityContainer.RegisterInstance<IPluginService>(_pluginService = unityContainer.Resolve<PluginService>());
            var documentTypeProviderRegistry = unityContainer.Resolve<DocumentTypeProviderRegistry>();
            unityContainer.RegisterInstance(documentTypeProviderRegistry);

            // This Prism EventAggregator is a separate object from the global aggregator above.
            unityContainer.RegisterInstance<IEventAggregator>(new EventAggregator());

            // Kommandointerpreter
            unityContainer.RegisterType<ICommandInterpreter, CommandInterpreter>(new ContainerControlledLifetimeManager());
            unityContainer.RegisterType<Talrovel.Studio.Engine.Macro.MacroRecorder>(new ContainerControlledLifetimeManager());
            unityContainer.RegisterInstance<IContextMenueRegistry>(new ContextMenueRegistry(unityContainer));

            // Anwendungsdaten
            var applicationDataFileName = Path.Combine(ApplicationFolders.ProgramData, "ApplicationDataRepository.xml");
            var applicationDataRepository = new ApplicationDataRepository(applicationDataFileName);

            var userDataFileName = Path.Combine(ApplicationFolders.UserConfigDirectory, "UserDataRepository.xml");
            // User data lives in the user config directory and is linked to the application data
            // repository through ParentRepository.
            var userDataRepository = new UserDataRepository(userDataFileName)
            {
                ParentRepository = applicationDataRepository
            };

            unityContainer.RegisterInstance<IApplicationDataRepository>(applicationDataRepository);
            unityContainer.RegisterInstance<IUserDataRepository>(userDataRepository);

            var fileName = Path.Combine(ApplicationFolders.ProgramData, @"Database\PickerData.xml");
            // The file path and the current UI culture are fixed when this registration runs. The
            // repository itself is created once, on first resolve.
            unityContainer.RegisterType<IPickerDataRepository, XmlPickerDataRepository>(
                new ContainerControlledLifetimeManager(),
                new InjectionConstructor(fileName, CultureInfo.CurrentUICulture));

            // Dienste von Studioplugins
            unityContainer.RegisterType<IDocument>(new InjectionFactory(c => null));

            var licenseService = unityContainer.Resolve<ILicenseService>();
            // The material, manufacturer, currency and product information repositories and the
            // derivat are registered only with a Full Studio license. With any other license type,
            // resolving these interfaces from the container fails.
            if (licenseService.GetLicenseType(LicenseFeature.Studio) == Licensing.LicenseType.Full)
            {
                var currentAssortmentId = ApplicationAssortment.Instance.AssortmentId;
                var materialPath = Path.Combine(ApplicationFolders.ProgramData, "Material");
                var derivat = licenseService.InstallationInfo.GetDerivat();
                _materialRepository = new MaterialRepository(materialPath, string.Empty, currentAssortmentId, null);
                // Consumers get the filtered wrapper. The unfiltered repository stays in
                // _materialRepository.
                var materialRepository = new FilteredMaterialRepository(_materialRepository);
                unityContainer.RegisterInstance<IMaterialRepository>(materialRepository);
                unityContainer.RegisterInstance(derivat);

                // Windows paths ignore case, so this points to the same folder as materialPath.
                var imageServerPath = Path.Combine(ApplicationFolders.ProgramData, "material");

                unityContainer.RegisterInstance<IManufacturerRepository>(
                    SortedManufacturerRepository.FromFile(
                        Path.Combine(ApplicationFolders.ProgramData, "ManufacturerPriority.xml"),
                        _materialRepository.ManufacturerRepository,
                        imageServerPath));

                unityContainer.RegisterInstance<ICurrencySymbolRepository>(
                   new CurrencySymbolRepository(currentAssortmentId, ApplicationFolders.ProgramData)
               );

                unityContainer.RegisterInstance<IProductInformationSourceRepository>(
                    new DefaultProductInformationSourceRepository()
                );
            }
        }

        private static void ResetStudioConfiguration(out bool resetConfiguration)
        {
            resetConfiguration = false;
            if (MessageBoxResult.Yes ==
                MessageBox.Show(
                    "Beim Starten von Talrovel STUDIO wurde die STRG Taste gedrückt gehalten. Möchten Sie jetzt alle Einstellungen auf den Auslieferungszustand zurücksetzen?",
                    "Einstellungen zurücksetzen",
                    MessageBoxButton.YesNo))
            {
                // Every file under the user config directory and its subfolders is deleted except
                // files named user.config, in any case such as "User.Config". Folders themselves
                // are kept. ToArray collects the list before any file is deleted.
                var directories = Directory.GetFiles(ApplicationFolders.UserConfigDirectory, "*.*", SearchOption.AllDirectories);
                foreach (var file in directories.Where(file => String.Compare(Path.GetFileName(file), "user.config", StringComparison.InvariantCultureIgnoreCase) != 0).ToArray())
                {
                    File.Delete(file);
                }

                // After the files are gone, the in-memory configuration, browser user data and
                // material image cache are cleared. The last step needs an IMaterialRepository
                // registration, which RegisterServices makes only with a Full Studio license.
                Configuration.Data.Clear();
                BrowserControl.ClearUserData();
                UnityContainer.Resolve<IMaterialRepository>().ClearImageCache();

                // Reaches LoadPlugins as resetPluginConfigurations, so plugin configurations are
                // reset as well.
                resetConfiguration = true;
            }
        }

        #endregion
    }
}
