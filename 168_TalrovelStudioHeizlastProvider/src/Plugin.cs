using Talrovel.Studio.Engine.PluginModel;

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
   }
}
