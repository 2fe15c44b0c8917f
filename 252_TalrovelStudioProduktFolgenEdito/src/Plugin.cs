using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Products;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.ProduktFolgenEditor.ViewModels;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.ProduktFolgenEditor
{
    public class Plugin : TalrovelPlugin
    {
        private readonly IApplicationFolders _applicationFolders;

        public Plugin(IApplicationFolders applicationFolders)
            : base("Talrovel.Studio.ProduktFolgenEditor", "Editor zum Editieren der Produktfolgen", null)
        {
            _applicationFolders = applicationFolders;
            SetImage("Images/plugin_32.png");
        }

        /// <summary>
        /// Der Editor des Dialogs bearbeitet die Produktfolgengruppen der Produktdaten für alle registrierten Gewerke;
        /// der CSV-Export liest die Artikeltexte aus dem Materialstamm der Engine (nur mit voller Studio-Lizenz registriert).
        /// </summary>
        public override void RegisterGlobalServices(IUnityContainer unityContainer)
        {
            unityContainer.RegisterType<ProduktFolgenEditorViewModel>(new InjectionFactory(c =>
            {
                var productData = c.Resolve<IUnfilteredProductData>();
                return new ProduktFolgenEditorViewModel(productData.GewerksProduktfolgenGruppenRepository,
                    productData.ProduktfolgenGruppenInfoRepository, Gewerk.Gewerke, () => c.Resolve<IMaterialRepository>());
            }));
        }
    }
}
