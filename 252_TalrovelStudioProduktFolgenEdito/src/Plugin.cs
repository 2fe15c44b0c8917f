using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.PluginModel;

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
    }
}
