using Talrovel.Common.Installation;
using System;
using System.Windows;
using System.Windows.Threading;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace CalHydra
{
    public class CalHydraApp : Application
    {
        public event EventHandler<MainViewModel> ViewModelCreated;

        protected override void OnStartup(StartupEventArgs e)
        {
            if (e.Args.Length > 0 && e.Args[0].ToUpper() == "AUTOMATION")
            {
                if (e.Args.Length < 2)
                    throw new Exception("Für die Automation muss der TCP Port angegeben werden.");

                CreateRemotingServer(Int32.Parse(e.Args[1]));
            }

            InstallationInfo.SetAsDefaultInstance(GetType().Assembly.Location,true);
			
			CalHydra.Properties.CalHydraApplicationSettings.CheckForResetSettings();

            DispatcherUnhandledException += ExpertApp_DispatcherUnhandledException;

            base.OnStartup(e);

            var view = new MainWindow();
            if (!view.IsInitialized)
                return; // during UpdateCheck, the app might be closed, so abort startup here

            view.Show();
            view.Init();

            if (e.Args.Length > 0 && e.Args[0].ToUpper() != "AUTOMATION")
            {
                // Project to open has been passed by Windows
                string projectfile = e.Args[0];
                ((MainViewModel)view.DataContext).OpenProject(projectfile);
            }

            MainWindow = view;

            ViewModelCreated?.Invoke(this, view.ViewModel);
        }

        private void CreateRemotingServer(int port)
        {
            ChannelServices.RegisterChannel(new TcpChannel(port), false);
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
