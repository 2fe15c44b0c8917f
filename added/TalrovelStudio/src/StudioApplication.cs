using System;
using System.Windows;
using Microsoft.Practices.Unity;
using Talrovel.Common.UiServices;
using Talrovel.Studio;
using Talrovel.Studio.CadApi.DwgDocumentProvider;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Hydraulic.Cad.Services;
using Talrovel.Studio.UI.WPF.Views;

namespace TalrovelStudio
{
    /// <summary>
    /// The Studio's application: sets up the engine behind its licence check, creates the main window with its splash
    /// screen and lets the engine load the plug-ins; the main window shows itself once they have started and ends the
    /// engine when it closes.
    /// </summary>
    public class StudioApplication : Application
    {
        public static StudioApplication Instance => (StudioApplication)Current;

        [STAThread]
        public static void Main()
        {
            new StudioApplication().Run();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            // No licence or an unlicensed assortment: the engine has told the user, the Studio ends.
            if (!StudioEngine.InitStudioEngine(null))
            {
                Shutdown();
                return;
            }

            RegisterServices(ServiceLocator.UnityContainer);

            StudioEngine.Initialize(out var resetPluginConfigurations);

            var mainWindow = ServiceLocator.UnityContainer.Resolve<MainWindow>();
            MainWindow = mainWindow;
            mainWindow.SplashScreenWindow = new SplashScreenWindow(ServiceLocator.Resolve<IStatusBar>());
            mainWindow.SplashScreenWindow.Show();

            StudioEngine.LoadPlugins(resetPluginConfigurations);
        }

        /// <summary>
        /// The Studio's own services, registered once the engine has set up its own.
        /// </summary>
        public static void RegisterServices(IUnityContainer unityContainer)
        {
            // The command interpreter that the engine registers creates its commands through the resolver.
            unityContainer.RegisterType<ICommandResolver, CommandResolver>();

            // A new drawing is converted from the drawing template (220's DwgDocumentProvider).
            unityContainer.RegisterType<IDrawingConverterService, DrawingConverterService>();
        }
    }
}
