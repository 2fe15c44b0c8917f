/*
 * Wires the VectorDraw provider into the host: the constructor registers the drawing-optimisation
 * services, rule types, the preset repository and one options view model per options model in the
 * Unity container. OnLoadingPlugin then points VectorDraw at the resources folder under the
 * application directory, loads the globalized dictionary from that folder and registers
 * VectorDrawVersion with the CAD version registry. The application folders passed to the
 * constructor are kept only so OnLoadingPlugin can build that resources path.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common;
using Talrovel.Common.ViewModels;
using Talrovel.Studio.CadApi.Configuration;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.AnsichtOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.DateiOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.SonstigeOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.TexteLinienOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.ZeichnungsEinstellungenOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.ViewModels;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.PluginModel;
using Microsoft.Practices.Unity;
using VectorDraw.Serialize;
using System.IO;

namespace Talrovel.Studio.CadApi.VectorDrawProvider
{
    public class VectorDrawProviderPlugin : TalrovelPlugin
    {
        private readonly IApplicationFolders _applicationFolders;

        public VectorDrawProviderPlugin(IApplicationFolders applicationFolders, IUnityContainer unityContainer)
            : base("VectorDraw Provider", "VectorDraw Unterstützung für Talrovel STUDIO")
        {
            _applicationFolders = applicationFolders;
            SetImage("Images/drawing_32.png");

            // RegisterType without a lifetime manager gives a new instance on each resolve, so
            // these services are not shared between consumers.
            unityContainer.RegisterType<IBlockIterationsService, BlockIterationsService>();
            unityContainer.RegisterType<IFigurenPropertyZuweisungsService, FigurenPropertyZuweisungsService>();
            unityContainer.RegisterType<IZeichnungsReihenfolgenModifizierService, ZeichnungsReihenfolgenModifizierService>();
            unityContainer.RegisterType<IZeichnungsOptimierungsService, ZeichnungsOptimierungsService>();
            unityContainer.RegisterTypesAssignableFrom<IZeichnungsOptimierungsRegel>();
            unityContainer.RegisterType<IPresetsRepository<ZeichnungsOptimierungsPreset>, OptionenRepository>();

            // Each view model is registered under the name of its options model type, so code
            // holding an options model can resolve the matching ViewModelWithModel by the model
            // type's Name.
            unityContainer.RegisterType(typeof(ViewModelWithModel), typeof(AnsichtOptimierungsOptionenViewModel), typeof(AnsichtOptimierungsOptionen).Name);
            unityContainer.RegisterType(typeof(ViewModelWithModel), typeof(DateiOptimierungsRegelOptionenViewModel), typeof(DateiOptimierungsRegelOptionen).Name);
            unityContainer.RegisterType(typeof(ViewModelWithModel), typeof(FarbeLayerOptimierungsOptionenViewModel), typeof(FarbeLayerOptimierungsOptionen).Name);
            unityContainer.RegisterType(typeof(ViewModelWithModel), typeof(SonstigeOptimierungsOptionenViewModel), typeof(SonstigeOptimierungsOptionen).Name);
            unityContainer.RegisterType(typeof(ViewModelWithModel), typeof(TexteLinienOptimierungsOptionenViewModel), typeof(TexteLinienOptimierungsOptionen).Name);
            unityContainer.RegisterType(typeof(ViewModelWithModel), typeof(ZeichnungsEinstellungenOptimierungsOptionenViewModel), typeof(ZeichnungsEinstellungenOptimierungsOptionen).Name);
        }

        public override void OnLoadingPlugin()
        {
            base.OnLoadingPlugin();
            // With an application directory of <app>, this yields <app>\CAD\Resourcen;
            // VectorDraw's resources directory is set to it first, before anything else reads from
            // it.
            var resourcesDir = Path.Combine(_applicationFolders.ApplicationDirectory, "CAD", "Resourcen");
            Activator.SetResourcesDirectory(resourcesDir);
            // The dictionary file lives in the same resources folder, and assigning the static
            // Dictionary replaces it for the whole process.
            GlobalizedDictionary.Dictionary = new GlobalizedDictionary(Path.Combine(resourcesDir, "vdres.txt"));

            // Registered last, so the VectorDraw version only becomes available after the
            // resources directory and dictionary are in place.
            CadVersionRegistry.Instance.RegisterCadVersion(new VectorDrawVersion());
        }
    }
}
