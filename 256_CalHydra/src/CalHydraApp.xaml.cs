using CalHydra.gRpc;
using CalHydraProtoBuf;
using Grpc.Core;
using Talrovel.Common.Installation;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace CalHydra
{
    public class CalHydraApp : Application
    {
        private CalHydraRpcService _rpcService;

        public event EventHandler<MainViewModel> ViewModelCreated;

        /// <summary>
        /// Why the start was stopped; null while it goes on or when it went well. The automation
        /// clients read it.
        /// </summary>
        public Exception StartupException { get; private set; }

        /// <summary>
        /// CalHydra [AUTOMATION port | GRPC port | project file]: the arguments reach OnStartup.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            new CalHydraApp().Run();
        }

        /// <summary>
        /// Ends the start with the given reason, which the automation clients can ask for.
        /// </summary>
        public void StopApplicationStartup(string message)
        {
            StartupException = new Exception(message);
            MessageBox.Show(message, "CalHydra", MessageBoxButton.OK, MessageBoxImage.Error);
            Shutdown();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            var mode = e.Args.Length > 0 ? e.Args[0].ToUpper() : null;
            if (mode == "AUTOMATION" || mode == "GRPC")
            {
                if (e.Args.Length < 2)
                    throw new Exception("Für die Automation muss der TCP Port angegeben werden.");

                if (mode == "AUTOMATION")
                    CreateRemotingServer(Int32.Parse(e.Args[1]));
                else
                    CreateRpcServer(Int32.Parse(e.Args[1]));
            }

            Installations.SetAsDefaultInstance(GetType().Assembly.Location,true);
			
			CalHydra.Properties.CalHydraApplicationSettings.CheckForResetSettings();

            DispatcherUnhandledException += ExpertApp_DispatcherUnhandledException;

            base.OnStartup(e);

            var isRunningInAutomationMode = mode == "AUTOMATION" || mode == "GRPC";
            var view = new MainWindow(new CalHydraLicense(Installations.GetDefaultInstance(true)), isRunningInAutomationMode);
            if (!view.IsInitialized)
                return; // during UpdateCheck, the app might be closed, so abort startup here

            view.Show();
            view.Init(() => { });

            if (e.Args.Length > 0 && !isRunningInAutomationMode)
            {
                // Project to open has been passed by Windows
                string projectfile = e.Args[0];
                ((MainViewModel)view.DataContext).OpenProject(projectfile);
            }

            MainWindow = view;

            ViewModelCreated?.Invoke(this, view.ViewModel);

            if (_rpcService != null)
                Task.Run(() => _rpcService.Initialize(view));
        }

        /// <summary>
        /// The gRPC server of the planning programs (107's CalHydraRpcProxy) on this machine. It answers
        /// at once; its service turns running when the main window has started.
        /// </summary>
        private void CreateRpcServer(int port)
        {
            _rpcService = new CalHydraRpcService();
            new Server
            {
                Services = { CalHydraProtoBufService.BindService(_rpcService) },
                Ports = { new ServerPort("127.0.0.1", port, ServerCredentials.Insecure) }
            }.Start();
        }

        private void CreateRemotingServer(int port)
        {
            ChannelServices.RegisterChannel(new TcpChannel(new System.Collections.Hashtable { ["port"] = port, ["bindTo"] = "127.0.0.1" }, null, null), false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(CalHydra.Automation.CalHydraApplication), "CalHydraApplication", WellKnownObjectMode.Singleton);
        }

        private void ExpertApp_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            if (Current.MainWindow != null)
            {
                MessageBox.Show(Current.MainWindow, e.Exception.Message, "Unbehandelte Ausnahme",
                     MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                MessageBox.Show(e.Exception.Message, "Unbehandelte Ausnahme",
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }

            e.Handled = true;
        }
    }
}
