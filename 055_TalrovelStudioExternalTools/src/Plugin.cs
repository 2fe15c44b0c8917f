/*
 * Hands the injected ExternalApplicationsRepository to the Unity container as a registered
 * instance, so every later resolution of that type gets this same object and its lists.
 */
using Microsoft.Practices.Unity;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.ExternalTools.Model;

namespace Talrovel.Studio.ExternalTools
{
    public class Plugin : TalrovelPlugin
    {
        #region Construction

        public Plugin(IUnityContainer unityContainer, ExternalApplicationsRepository externalApps)
            : base("ExternalTools Plugin", "Unterstützung externer Anwendungen in Talrovel STUDIO", null)
        {
            unityContainer.RegisterInstance(externalApps);
        }

        #endregion Construction
    }
}
