/*
 * Plugin entry point for the internal tools. The host builds it with the application folder
 * locations. When global services are registered, it adds one import utility, rooted in the
 * application's Persistence folder, to the Unity container.
 */
using Talrovel.Common.PinkPersistence.Utils;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.PluginModel;
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System.IO;

namespace Talrovel.Studio.InternalTools
{
    public class Plugin : TalrovelPlugin
    {
        #region Felder

        private readonly IApplicationFolders _applicationFolders;
        #endregion Felder

        #region Konstruktor

        public Plugin(IApplicationFolders applicationFolders)
            : base("GetAllElementProperties", "GetAllElementProperties für Talrovel Studio", null)
        {
            _applicationFolders = applicationFolders;
            SetImage("Images/plugin_32.png");
        }

        #endregion Konstruktor

        #region Methoden

        public override void OnLoadingPlugin()
        {
            base.OnLoadingPlugin();
        }

        public override void RegisterGlobalServices(IUnityContainer unityContainer)
        {
            base.RegisterGlobalServices(unityContainer);
            // Path.Combine keeps the trailing backslash, so an ApplicationDirectory of C:\App
            // yields C:\App\Persistence\ as the utility's root.
            var pinkImportService = new PinkImportUtils(Path.Combine(_applicationFolders.ApplicationDirectory, @"Persistence\"));
            // RegisterInstance makes every later resolve of IPinkImportUtils from this container
            // return this same object rather than a new one.
            unityContainer.RegisterInstance<IPinkImportUtils>(pinkImportService);
        }

        #endregion Methoden
    }
}
