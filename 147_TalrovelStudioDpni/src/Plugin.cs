/*
 * Hooks the DPNI integration into the STUDIO host. The constructor turns the heating, potable
 * water and waste water license types into per-trade license modes and hands them, with its
 * services, to a DpniDwgDocumentInitializer. It then subscribes to DocumentOpened so that every
 * opened DWG document is passed to that initializer, and it adds a CAD solution factory and a
 * persistence provider for UiSettings. RegisterGlobalServices fills the application-wide Unity
 * container, and RegisterDocumentServices fills a container handed in together with a document.
 * The docking manager field is read later by the view setter that the initializer receives as a
 * delegate.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Controls;
using Talrovel.Common;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.Beschriftung.Services.Entities;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.EntityModel.Beschriftung.Legende.Legende;
using Talrovel.Core.EntityModel.EntityEditor;
using Talrovel.Core.EntityModel.Heating.Logic;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.QuickFixes.CadApi;
using Talrovel.Licensing;
using Talrovel.Messages.Services.Solutions;
using Talrovel.ProjectDataStore.Provider;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Perspectives;
using Talrovel.Studio.CadApi.VectorDrawProvider.Views;
using Talrovel.Studio.Dpni.Beschriftung;
using Talrovel.Studio.Dpni.PartsList;
using Talrovel.Studio.Dpni.Perspectives;
using Talrovel.Studio.Dpni.Services;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.Services;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.Engine.Services.UserInterface;
using Talrovel.Studio.Partslist.Glue;
using Talrovel.Studio.Services;
using Talrovel.Studio.UI.WPF.Services.Docking;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Dpni
{
    public class Plugin : TalrovelPlugin
    {
        #region Felder

        /// <summary>
        /// Read on each call of ActiveViewReadOnlyAndCommandLineVisibilitySetter to find the
        /// document view that is currently active.
        /// </summary>
        private readonly IDockingManager _dockingManager;

        /// <summary>
        /// Built once in the constructor and reused for every DWG document that is opened
        /// afterwards.
        /// </summary>
        private readonly DpniDwgDocumentInitializer _dpniDwgDocumentInitializer;

        #endregion

        #region Konstruktor

        public Plugin(ICommandInterpreter commandInterpreter,
                      IProjectServices projectServices,
                      IGlobalEventAggregator globalEventAggregator,
                      IActiveDocumentEventAggregator activeDocumentEventAggregator,
                      IDockingManager dockingManager,
                      IPerspectiveController perspectiveController,
                      ILicenseService licenseService,
                      ConfigurationDataRepository configurationDataRepository,
                      IApplicationInfo applicationInfo)
                      : base("DPNI4STUDIO", "DPNI Integration für STUDIO")
        {
            // Each trade's license type is read from the license service once, here, and converted
            // by ConvertLicense; for example a Trial heating license puts Trade.Heating at
            // LicenseMode.ReadOnly.
            var licenseMode = new Dictionary<Trade, LicenseMode>
            {
                { Trade.Heating, ConvertLicense(licenseService.GetLicenseType(LicenseFeature.Heizung)) },
                { Trade.PotableWater, ConvertLicense(licenseService.GetLicenseType(LicenseFeature.Trinkwasser)) },
                {Trade.WasteWater, ConvertLicense(licenseService.GetLicenseType(LicenseFeature.Abwasser)) }
            };

            _dockingManager = dockingManager;
            // The initializer gets two methods of this plugin as delegates, the read-only and
            // command line setter and the first-document callback, so it can act on the active
            // view without holding the docking manager itself.
            _dpniDwgDocumentInitializer = new DpniDwgDocumentInitializer(
                                  activeDocumentEventAggregator,
                                  commandInterpreter,
                                  globalEventAggregator,
                                  projectServices,
                                  perspectiveController,
                                  ActiveViewReadOnlyAndCommandLineVisibilitySetter,
                                  licenseService,
                                  OnLoadingFirstDocument,
                                  configurationDataRepository,
                                  applicationInfo,
                                  ApplicationAssortment.Instance.AssortmentId,
                                  licenseMode);

            // The handler is attached only after the initializer field is assigned, so a
            // DocumentOpened event reaching it never finds that field still null.
            projectServices.DocumentOpened += ProjectServices_DocumentOpened;

            SetImage("Images/plugin_32.png");

            // Lösungsvorschläge registrieren
            (GlobalSolutionFactory.Instance as CompositeSolutionFactory).AddFactory(new CadApiSolutionFactory());

            // Stores UiSettings under the relative path Drawing\UiSettings.xml through a data
            // contract provider.
            ProjectDataStore.ProjectDataStore.RegisterPersistenceProvider<UiSettings>(
                new DataContractPersistenceProvider<UiSettings>(@"Drawing\UiSettings.xml"));
        }

        #endregion Konstruktor

        #region Methoden

        /// <summary>
        /// Maps a host license type to the mode DPNI uses: Trial and NoLicense give ReadOnly,
        /// NoExport gives NoStamp, Full gives Full, and any other value falls back to ReadOnly, so
        /// an unrecognised type never grants more than read access.
        /// </summary>
        private LicenseMode ConvertLicense(LicenseType getLicenseType)
        {
            switch (getLicenseType)
            {
                case LicenseType.Trial:
                case LicenseType.NoLicense:
                    return LicenseMode.ReadOnly;
                case LicenseType.NoExport:
                    return LicenseMode.NoStamp;
                case LicenseType.Full:
                    return LicenseMode.Full;
                default:
                    return LicenseMode.ReadOnly;
            }
        }

        /// <summary>
        /// ContainerControlledLifetimeManager makes the given container hand out one
        /// PartsListUpdater4Dpni for all resolutions of IPartsListUpdater, so each container passed
        /// in gets its own single updater.
        /// </summary>
        public override void RegisterDocumentServices(object document, IUnityContainer unityContainer, string documentExtension)
        {
            // Partsliste
            unityContainer.RegisterType<IPartsListUpdater, PartsListUpdater4Dpni>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        ///     Registriert die Typen in der DI-Schicht.
        /// </summary>
        /// <param name="unityContainer"></param>
        public override void RegisterGlobalServices(IUnityContainer unityContainer)
        {
            LoadRequiredAssemblies(); // Muss zwingend an dieser Stelle sein, darf nicht verschoben werden!
            var heatingSurfaceNumber = new HeizflaechenNummer();
            var legenedeEntity = new LegendeEntity();
            var beschriftungEntity = new BeschriftungsEntity();


            // Registered in the global container with a container-controlled lifetime, so every
            // resolution of IDataContextProvider returns the same
            // DocumentSpecificDataContextProvider.
            unityContainer.RegisterType<IDataContextProvider, DocumentSpecificDataContextProvider>(new ContainerControlledLifetimeManager());

            // Passes the assembly that defines DpniDrawPerspective as the only assembly to scan
            // for Perspective types.
            unityContainer.RegisterTypesAssignableFrom<Perspective>(new[] { typeof(DpniDrawPerspective).Assembly });

            // No lifetime manager is given, so Unity's default transient lifetime creates a new
            // DpniPerspectiveActivator on each resolution.
            unityContainer.RegisterType<IPerspectiveActivator, DpniPerspectiveActivator>();

            // The factory resolves the editor from ServiceLocator.UnityContainer at the moment an
            // editor is needed, not from the container passed to this method.
            EntityEditorRegistrations.RegisterEditor<BeschriftungsEntity, BeschriftungsEntityEditor>(
                () =>
                {
                    return ServiceLocator.UnityContainer.Resolve<BeschriftungsEntityEditor>();
                });

            // Looks up a user control for a data section through a named registration whose name
            // equals the section's full type name.
            ApplicationDataEditor.RegisterUserControlFactory(
                (s) =>
                {
                    Type sectionType = s.GetType();

                    var typeName = sectionType.FullName;

                    UserControl userControl = unityContainer.Resolve<UserControl>(typeName);

                    // Unity can build an unregistered concrete type, so a name with no
                    // registration yields a plain UserControl; that exact type is taken as "no
                    // control" and null is returned, while any derived control is passed through.
                    if (typeof(UserControl) == userControl.GetType())
                    {
                        userControl = null;
                    }

                    return userControl;
                });
        }

        /// <summary>
        /// Called by the initializer; if no document view is active or the active one is not an
        /// IPelneFenView, both flags are dropped without effect.
        /// </summary>
        private void ActiveViewReadOnlyAndCommandLineVisibilitySetter(bool isReadOnly, bool isCommandLineVisible)
        {
            var activeView = _dockingManager.ActiveDocumentView as IPelneFenView;

            if (activeView != null)
            {
                activeView.ReadOnly = isReadOnly;
                activeView.IsCommandLineVisible = isCommandLineVisible;
            }
        }

        /// <summary>
        /// Constructing one instance of each of the three entity types makes the runtime load the
        /// assemblies that define them before the registrations that follow the call.
        /// </summary>
        private void LoadRequiredAssemblies()
        {
            var heatingSurfaceNumber = new HeizflaechenNummer();
            var cadLegenedeEntity = new LegendeEntity();
            var beschriftungEntity = new BeschriftungsEntity();
        }

        private void OnLoadingFirstDocument(ICalculationDocument calculationDocument, Trade? activeTrade)
        {
        }

        /// <summary>
        /// Documents that are not IDwgDocument are ignored; only DWG documents reach the
        /// initializer.
        /// </summary>
        private void ProjectServices_DocumentOpened(object sender, DocumentEventArgs e)
        {
            var dwgDocument = e.Document as IDwgDocument;

            if (dwgDocument != null) _dpniDwgDocumentInitializer.InitializeDwgDocument4Dpni(dwgDocument);
        }

        #endregion Methoden
    }

    [DataContract]
    public class UiSettings
    {
        /// <summary>
        /// The HZ default comes from the property initializer, so it holds for instances created
        /// with new; a serializer that skips constructors does not apply it.
        /// </summary>
        [DataMember]
        public GewerkId GewerkId { get; set; } = GewerkId.HZ;
    }
}
