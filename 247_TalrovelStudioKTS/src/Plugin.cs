/*
 * Registers the KTS document type with the host. When the KTS license is of the Basic type, it
 * also registers the calculation services the documents need. Services go into two containers. The
 * application container in the field gets shared services at load time. Each opened document gets
 * its own container, filled in RegisterDocumentServices with the product factory, the articles
 * repository and the parts-list services. StartDocumentServices then creates the parts-list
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
using Talrovel.KTS.AuslegungsWizard.Services;
using Talrovel.KTS.UI.Contracts;
using Talrovel.Studio.Partslist.Glue;
using Talrovel.Core.Produktfolgen.Converter.Contracts;
using Talrovel.Core.Produktfolgen.Converter.Services;
using Talrovel.Common.Services.Contracts.Configuration;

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
            SupportedFileExtensions = KtsDocumentFileExtensions;
        }

        public override void OnLoadingPlugin()
        {
            // Only a Basic license loads the base plugin and registers these services; any other
            // license type skips all of it.
            if (_licenseService.GetLicenseType(LicenseFeature.KTS) == LicenseType.Basic)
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
            // Product data comes from the document container. The material repository and the
            // ProgramData path come from the application container field. The articles repository
            // built on the material repository is registered per document.
            var productData = unityContainer.Resolve<Core.Products.IProductData>();

            var materialRepository = _unityContainer.Resolve<Core.Material.Contracts.IMaterialRepository>();
            var articlesRepository = new ArticlesRepository(materialRepository);
            unityContainer.RegisterInstance<IArticlesRepository>(articlesRepository);

            var progamDataFolder = _unityContainer.Resolve<IApplicationFolders>().ProgramData;

            // The progress indicator is passed as a factory, so it is resolved from the document
            // container only when KtsStarter calls it.
            IProductFactory productFactory = KtsStarter.PrepareKts(
                productData,
                materialRepository,
                progamDataFolder,
                () => unityContainer.Resolve<IExceptionalProgressIndicator>());

            unityContainer.RegisterInstance(productFactory);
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
