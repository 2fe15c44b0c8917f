/*
 * Registers the room-book document type with the studio, pairing its document provider with its
 * document view and naming the file extensions it opens. Loading depends on the room-book license:
 * only the Tester license type sets up the grid configuration folders and runs the base loading.
 * Once all plugins have loaded, the container is asked to register the types assignable to
 * Perspective.
 */
using System.IO;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common;
using Talrovel.Licensing;
using Talrovel.Raumbuch.Infrastructure.Persistence;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.Raumbuch.DocumentHandling;
using Talrovel.Studio.Raumbuch.Views;
using Talrovel.TelerikUtils.GridUtils;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Raumbuch
{
    public class RaumbuchPlugin : DocumentPlugin<RaumbuchDocumentProvider, RaumbuchDocumentView>
    {
        private readonly IUnityContainer _unityContainer;
        private readonly IApplicationFolders _applicationFolders;
        private readonly ILicenseService _licenseService;

        /// <summary>
        /// Dependencies come from the container; the name and the German description are handed to
        /// the base document plugin.
        /// </summary>
        public RaumbuchPlugin(IUnityContainer unityContainer, ILicenseService licenseService,
            IApplicationFolders applicationFolders) :
            base("Raumbuch", "Dokument zum Editieren eines Raumbuchs")
        {
            _unityContainer = unityContainer;
            _licenseService = licenseService;
            _applicationFolders = applicationFolders;

            SetImage("Images/home_32.png");
            SupportedFileExtensions = RaumbuchDocument.RaumbuchDocumentFileExtensions;
        }

        public override void OnLoadingPlugin()
        {
            var licenseType = _licenseService.GetLicenseType(LicenseFeature.Raumbuch);
            if (licenseType == LicenseType.Tester)
            {
                // Both folders are set when either one is still empty. A pair that is already
                // configured is kept, while a half-set pair is overwritten with the
                // GridConfiguration folders under the application and user config directories.
                if (string.IsNullOrEmpty(GridContextMenu.DefaultConfigurationPath) || string.IsNullOrEmpty(GridContextMenu.UserConfigurationPath))
                {
                    GridContextMenu.DefaultConfigurationPath = Path.Combine(_applicationFolders.ApplicationDirectory, "GridConfiguration");
                    GridContextMenu.UserConfigurationPath = Path.Combine(_applicationFolders.UserConfigDirectory, "GridConfiguration");
                }

                base.OnLoadingPlugin();
            }
        }

        public override void OnPluginsLoaded()
        {
            base.OnPluginsLoaded();

            _unityContainer.RegisterTypesAssignableFrom<Perspective>();
        }
    }
}
