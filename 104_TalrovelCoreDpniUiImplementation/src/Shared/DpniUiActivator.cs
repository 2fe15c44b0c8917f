/*
 * Activate performs a one-time WPF setup: it makes sure an Application exists, gives it an
 * invisible borderless main window if it has none, merges this assembly's GlobalDpniResources.xaml
 * into the application resources and then initializes the print service factory. InitializeWpf
 * must run before LoadGlobalResources, because the latter reads Application.Current.Resources.
 * InitGridLayoutConfiguration separately sets the grid layout paths.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Talrovel.Printing.ListAndLabel.UI;
using Talrovel.TelerikUtils.GridUtils;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared
{
	/// <summary>
	/// Übernimmt die benötigte Initialisierung zur Verwendung von WPF.
	/// </summary>
	public static class DpniUiActivator
	{
		private static bool _isActivated;

		/// <summary>
		/// Aktiviert die Default-Einstellungen
		/// </summary>
		public static void Activate()
		{
			// The flag is only set after all three steps succeed, so an exception leaves it false
			// and the next call repeats the setup.
			if(_isActivated == false)
			{
				InitializeWpf();
				LoadGlobalResources();
				Talrovel.Printing.ListAndLabel.UI.ListAndLabelPrintServiceFactory.Init();

				_isActivated = true;
			}
		}

        /// <summary>
        /// Initialisieren der Konfigurationspfade, wenn diese noch nicht gesetzt sind.
        /// </summary>
        /// <param name="defaultConfigurationPath">Default-Konfigurationspfad für die RadGridView.</param>
        /// <param name="userConfigurationPath">User-Konfigurationspfad für die RadGridView.</param>
        public static void InitGridLayoutConfiguration(string defaultConfigurationPath, string userConfigurationPath)
        {
            // If only one path is empty, both are replaced, so an already set path is overwritten
            // as well.
            if (string.IsNullOrEmpty(GridContextMenu.DefaultConfigurationPath) || string.IsNullOrEmpty(GridContextMenu.UserConfigurationPath))
            {
                GridContextMenu.DefaultConfigurationPath = defaultConfigurationPath;
                GridContextMenu.UserConfigurationPath = userConfigurationPath;
            }
        }

	    private static void InitializeWpf()
		{
            if (Application.Current == null)
            {
                // Constructing an Application registers it as Application.Current, which the
                // following lines read.
                new Application();
            }

            if(Application.Current.MainWindow == null)
            {
                // WPF makes the first window created in the application its MainWindow, which
                // gives SetOwner-style callers a fallback owner.
                var window = new Window
                                      {
                                          Visibility = Visibility.Hidden, 
                                          ShowInTaskbar = false, 
                                          WindowStyle = WindowStyle.None, 
                                          AllowsTransparency = true, 
                                          Background = Brushes.Transparent
                                      };
                window.Show();
            }

		}

        private static void LoadGlobalResources()
        {
            // The pack URI names this assembly by its full name, so the XAML must be compiled into
            // this assembly.
            var dr = new ResourceDictionary { Source = new Uri("pack://application:,,,/" + typeof(DpniUiActivator).Assembly.FullName + ";component/GlobalDpniResources.xaml") };
            Application.Current.Resources.MergedDictionaries.Add(dr);
        }

	}
}
