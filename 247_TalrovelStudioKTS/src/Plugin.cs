/*
 * Registers the KTS document type with the host. When the KTS license is of the Basic type, it
 * also registers the calculation services the documents need. Services go into two containers. The
 * application container in the field gets shared services at load time. Each opened document gets
 * its own container, filled in RegisterDocumentServices with the articles repository, the
 * report's product factory and the parts-list services. StartDocumentServices then creates the parts-list
 * controller as soon as the document opens.
 */
using System.IO;
using Talrovel.Common.Physics.WärmetauscherBerechnung;
using Talrovel.Common.UiServices.Progress;
using Talrovel.KTS.Cad;
using Talrovel.KTS.Contracts;
using Talrovel.KTS.Exports;
using Talrovel.KTS.Services.Materialermittlung;
using Talrovel.KTS.UI.Repositories;
using Talrovel.Licensing;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Studio.KTS.Commands;
using Talrovel.Studio.KTS.DokumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.Services.Licensing;
using Microsoft.Practices.Unity;
using Talrovel.KTS.UI.Contracts;
using Talrovel.Studio.Partslist.Glue;
using Talrovel.Core.Produktfolgen.Converter.Contracts;
using Talrovel.Core.Produktfolgen.Converter.Services;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common;
using Talrovel.KTS.Reporting.ReportModels;
using Talrovel.Studio.Services;
using Talrovel.Core.Products;
using Talrovel.KTS.AuslegungsWizard;
using Talrovel.KTS.Material;
using Talrovel.KTS.Material.Material;
using Talrovel.Material.ComponentData;

namespace Talrovel.Studio.KTS
{
    public class Plugin : DocumentPlugin<KtsDocumentProvider, Views.KtsMainView>
    {
        private readonly ILicenseService _licenseService;
        private readonly IUnityContainer _unityContainer;

        public Plugin(IUnityContainer unityContainer, ILicenseService licenseService)
            : base("KTS Berechnung", "Auslegungsmodul für das Telviro Hygiene System")
        {
            _unityContainer = unityContainer;
            _licenseService = licenseService;
            SetImage("Images/KTS_32.png");
            SupportedFileExtensions = KtsDocument.KtsDocumentFileExtensions;
        }

        public override void OnLoadingPlugin()
        {
            // Only a Basic license loads the base plugin and registers these services; any other
            // license type skips all of it.
            if (_licenseService.GetLicenseType(LicenseFeature.Kts) == LicenseType.Basic)
            {
                base.OnLoadingPlugin();

                // This registers one shared IWärmetauscherBerechnungsService instance. The two
                // registrations below have no lifetime manager, so Unity builds a new instance on
                // every resolve.
                _unityContainer.RegisterType<IWärmetauscherBerechnungsService, WärmetauscherBerechnungsService>(new ContainerControlledLifetimeManager());

                _unityContainer.RegisterType<IKtsMaterialErmittlungsService, KtsMaterialErmittlungsService>();
                _unityContainer.RegisterType<IKtsSchemaGenerator, KtsSchemaGenerator>();
                // The mapping file path lies in the Produktfolgen folder under the ProgramData
                // path from IApplicationFolders. The converter is registered as a ready-made
                // instance.
                var oldToStudio5RohrfolgenMappingXmlFilePath = Path.Combine(_unityContainer.Resolve<IApplicationFolders>().ProgramData, @"Produktfolgen\OldToStudio5RohrfolgenMapping.xml");
                _unityContainer.RegisterInstance<IProduktfolgenIds4To5ConverterService>(new ProduktfolgenIds4To5ConverterService(oldToStudio5RohrfolgenMappingXmlFilePath));

                // The cover page that DesignKtsDeckblattReport edits shows the active project's cover data.
                _unityContainer.RegisterType<DeckblattReportModelKts>(new InjectionFactory(c =>
                    new DeckblattReportModelKts(() => c.Resolve<IProjectServices>().ActiveProject.ProjektDeckblatt)));
            }
        }

        public override void OnPluginsLoaded()
        {
            base.OnPluginsLoaded();

            // Registers types assignable to Perspective in the application container, after the
            // base handling has run.
            _unityContainer.RegisterTypesAssignableFrom<Studio.Engine.Perspectives.Perspective>();
        }

        public override void RegisterDocumentServices(object document, IUnityContainer unityContainer, string documentExtension)
        {
            // The material repository comes from the application container field. The articles
            // repository built on the material repository is registered per document.
            var materialRepository = _unityContainer.Resolve<Core.Material.Contracts.IMaterialRepository>();
            var articlesRepository = new ArticlesRepository(materialRepository);
            unityContainer.RegisterInstance<IArticlesRepository>(articlesRepository);
            // The report's product factory over the document's product data (the KTS product series, their technical data and
            // article texts); it reads all KTS products once, when the report first asks for it.
            unityContainer.RegisterType<IProductFactory>(new ContainerControlledLifetimeManager(), new InjectionFactory(c =>
            {
                var productData = c.Resolve<IProductData>();
                return new ProductFactory(new ComponentDataMaterial(productData.TechnischeDatenRepository),
                    new MaterialProductInfoRepository(articlesRepository), new KtsProduktfolgenAdapter(productData));
            }));

            // The KTS services over the document's product data are built when the main view builds
            // its start page (028's StartPageFactory).
            // Container-controlled lifetime makes the controller and the parts-list updater single
            // instances within this document's container.
            unityContainer.RegisterType<KtsDokumentStücklistenControler, KtsDokumentStücklistenControler>(new ContainerControlledLifetimeManager());
            unityContainer.RegisterType<IPartsListUpdater, KtsPartsListUpdater>(new ContainerControlledLifetimeManager());
        }

        public override void StartDocumentServices(object document, IUnityContainer unityContainer, string documentExtension)
        {
            // Resolving here creates the controller right away rather than on first use. This
            // relies on its registration in RegisterDocumentServices.
            unityContainer.Resolve<KtsDokumentStücklistenControler>();
        }
    }
}
