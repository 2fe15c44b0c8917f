/*
 * The object the AUTOMATION server publishes over .NET remoting (tcp://localhost:<port>/CalHydraApplication):
 * the same operations as the gRPC service, carried out on the running application's window and
 * view model on the UI thread.
 */
using System;
using System.Linq;
using System.Windows;
using System.Xml;
using Talrovel.Api.CalHydra;
using Talrovel.Api.ComponentParameter;
using Talrovel.Api.Hydraulic;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Upw;
using Talrovel.Core.CadCtrl;
using Plane = Talrovel.Api.CalHydra.Plane;

namespace CalHydra.Automation
{
    /// <summary>
    /// Derives from MarshalByRefObject, so remote clients get a proxy and every call runs in this
    /// process. Each member goes through Invoke, which runs the work on the UI thread against the
    /// main window.
    /// </summary>
    public class CalHydraApplication : MarshalByRefObject, ICalHydraApplication
    {
        /// <summary>
        /// This is null when no WPF Application exists in the process. Invoke then throws, and the
        /// running checks return false.
        /// </summary>
        private static CalHydraApp App => (CalHydraApp)Application.Current;

        public bool CalHydraRunning => CheckIfCalHydraIsRunning();

        public bool ProjectModified => Invoke(w => w.ViewModel.IsDocumentModified);

        public string ProjectName => Invoke(w => w.ViewModel.Filename);

        public Version Version => typeof(MainWindow).Assembly.GetName().Version;

        public bool Visible => Invoke(w => w.Visibility == Visibility.Visible);

        /// <summary>
        /// Unlike Invoke, this returns false instead of throwing when there is no application or
        /// its main window is not a started MainWindow.
        /// </summary>
        public bool CheckIfCalHydraIsRunning() => App?.Dispatcher.Invoke(() => (App.MainWindow as MainWindow)?.IsStarted ?? false) ?? false;

        /// <summary>
        /// Returns an empty string when startup raised no exception.
        /// </summary>
        public string TryGetStartupErrorMessage() => App?.StartupException?.Message ?? string.Empty;

        /// <summary>
        /// SelectTrade switches the window to the requested trade before the view model acts, so
        /// the export covers that trade. The same holds for the result and import calls below.
        /// </summary>
        public void ExportCalculationResult(CalHydraTrade trade, string filename) => Invoke(w => SelectTrade(w, trade).ViewModel.ExportResult(filename));

        public CalculationResult GetCalculationResult(CalHydraTrade trade) => Invoke(w => SelectTrade(w, trade).ViewModel.GetResult());

        public string GetCalculationResultAsXml(CalHydraTrade trade) => Invoke(w => SelectTrade(w, trade).ViewModel.GetResultAsXml());

        public void Hide() => Invoke(w => w.Visibility = Visibility.Collapsed);

        public void ImportNetwork(CalHydraTrade trade, string filename) => Invoke(w => SelectTrade(w, trade).ViewModel.ImportNetwork(filename));

        public void ImportNetwork(CalHydraTrade trade, UpwDocument upwDocument, ParameterList parameterList = null) => Invoke(w => SelectTrade(w, trade).ViewModel.ImportNetwork(upwDocument, parameterList));

        public void NewProject() => Invoke(w => w.ViewModel.ActivateNewProject());

        public void OpenProject(string filename) => Invoke(w => w.ViewModel.OpenProject(filename));

        public void SaveProject(string filename) => Invoke(w => w.ViewModel.SaveProject(filename));

        public void SaveProject() => Invoke(w => w.ViewModel.SaveProject());

        public void SetMenuVisible(CalHydraMenuItem menuItem, bool visible) => Invoke(w => w.SetMenuVisible(menuItem, visible));

        public void Show() => Invoke(w => w.Visibility = Visibility.Visible);

        /// <summary>
        /// The flag is set before App.Shutdown, within the same UI-thread call, so it is already
        /// set when the shutdown runs.
        /// </summary>
        public void Shutdown() => Invoke(w =>
        {
            w.ShuttingDownAutomationMode = true;
            App.Shutdown();
        });

        /// <summary>As the gRPC service: the default plane of all heights first, then the given planes.</summary>
        public void ImportPlanes(Plane[] planes) => Invoke(w => w.ViewModel.AvailablePlaneInfos =
            new[] { new PlaneInfo(Properties.Resources.CalHydra_DefaultPlaneInfo_All, null) }.Concat(planes.Select(p => new PlaneInfo(p.Name, p.Height))).ToArray());

        /// <summary>The remoting object lives as long as the application.</summary>
        public override object InitializeLifetimeService() => null;

        /// <summary>
        /// A trade value with no case here leaves whichever trade is selected unchanged.
        /// </summary>
        private static MainWindow SelectTrade(MainWindow mainWindow, CalHydraTrade trade)
        {
            switch (trade)
            {
                case CalHydraTrade.PotableWater:
                    mainWindow.SelectPotableWaterTrade();
                    break;
                case CalHydraTrade.WasteWater:
                    mainWindow.SelectWasteWaterTrade();
                    break;
                case CalHydraTrade.Heating:
                    mainWindow.SelectHeatingTrade();
                    break;
            }

            return mainWindow;
        }

        /// <summary>
        /// Wraps a void action as a function with a dummy result, so both forms share the
        /// missing-instance check.
        /// </summary>
        private static void Invoke(Action<MainWindow> action) => Invoke(w =>
        {
            action(w);
            return true;
        });

        /// <summary>
        /// Makes two dispatcher calls. The first reads MainWindow on the UI thread and throws
        /// InvalidOperationException if it is not a MainWindow. The second runs func synchronously
        /// there; its result is returned, and any exception func throws reaches the remote caller.
        /// </summary>
        private static T Invoke<T>(Func<MainWindow, T> func)
        {
            if (!(App?.Dispatcher.Invoke(() => App.MainWindow) is MainWindow mainWindow))
            {
                throw new InvalidOperationException(Properties.Resources.CalHydraRpcService_no_running_instance_available);
            }

            return App.Dispatcher.Invoke(() => func(mainWindow));
        }
    }
}
