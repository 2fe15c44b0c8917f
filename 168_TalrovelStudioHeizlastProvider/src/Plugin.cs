using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Heizlast;
using Talrovel.Studio.Heizlast.Contracts;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.HeizlastProvider
{
   /// <summary>
   /// Binds the Heizlast document provider and editor into one plugin.
   /// </summary>
   public class Plugin : DocumentPlugin<HeizlastDocumentProvider, HeizlastDocumentEditor>
   {
      public Plugin() : base("Heizlast", "Heizlast für Talrovel STUDIO")
      {
         SetImage("Images/HH_32.png");
      }   

      public override void OnLoadingPlugin()
      {
         base.OnLoadingPlugin();
      }

      /// <summary>
      /// The heat-load commands, entities and providers of 271 reach the drawing's building-services tool bar through
      /// the one shared context.
      /// </summary>
      public override void RegisterGlobalServices(IUnityContainer unityContainer)
      {
         base.RegisterGlobalServices(unityContainer);
         unityContainer.RegisterInstance<IHaustechnikContext>(HaustechnikContext.Instance);
      }
   }
}
