/*
 * Plugin entry point. While loading, it checks which products are available and makes only their
 * start buttons visible on the main window. Once all plugins are loaded, it installs the KTS grid
 * and shows the window.
 */
using System.Windows;
using Talrovel.Amv.Service;
using Talrovel.DLI.Service;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.KTS.DokumentHandling;
using Talrovel.Studio.Services;
using Talrovel.Studio.KTS.Views;
using Talrovel.Studio.UI.WPF.Services;
using Talrovel.Util.WPF.Services;
using Talrovel.KTS.Exports;
using Talrovel.Util.WPF;
using System.Reflection;
using Talrovel.Util.Commands;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.KTS {
   /// <summary>
   /// Einsprungpunkt für das KTS-Plugin
   /// </summary>
   public class Plugin: DocumentPlugin<KtsDocumentProvider, KtsMainView> {

#region Overrides of ReadableBasePlugin
      /// <summary>
      /// Das Plugin wird geladen
      /// </summary>
      public override void OnLoadingPlugin() {
         base.OnLoadingPlugin();


         // Verfügbare Produkte werden programmatisch geprüft
         var amvService = new AmvService();
         // The AMV and D_LIBED services are created directly, while the KTS service is resolved
         // from the Unity container.
         var ktsService = container.Resolve<IKtsService>();
         var dlibedService = new BedarfsermittlungService();

         // Stored so OnPluginsLoaded can work on the same main window object.
         TalrovelStudio = container.Resolve<IMainWindowUIService>().TalrovelStudio;

         if (amvService.IsProductAvailable) {
            TalrovelStudio.Bedarfsermittlung47E08ButtonVisibility = Visibility.Visible;
         }
         if (dlibedService.IsProductAvailable) {
            TalrovelStudio.Bedarfsermittlung21788ButtonVisibility = Visibility.Visible;
            TalrovelStudio.Bedarfsermittlung21788Icon = IconProvider.Instance.GetIcon("DLIBED_Gross.png", Assembly.GetExecutingAssembly());
            // The line break puts the DIN reference on a second line of the button caption.
            TalrovelStudio.Bedarfsermittlung21788Text = "D_LIBED\r\n(DIN 21788)";
         }
         if (ktsService.IsProductAvailable) {
            TalrovelStudio.KtsButtonVisibility = Visibility.Visible;
         }

      }

      public override void OnPluginsLoaded() {
         base.OnPluginsLoaded();

         TalrovelStudio.SetCustomGridView("KtsLogo");
         TalrovelStudio.KTSLogOutDefaultGrid.Children.Add(new KTSGrid());
         // The default KTS grid is collapsed and the new KTSGrid is added to the logged-out grid
         // before Show, so the window first appears with this layout.
         TalrovelStudio.KTSDefaultGrid.Visibility = Visibility.Collapsed;

        

         TalrovelStudio.Show();
      }

#endregion
   }
}
