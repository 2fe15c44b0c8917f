/*
 * Lists the installed versions of the application found in the machine registry and starts the
 * chosen one with the project passed on the command line. The constructor reads the project info
 * first, then collects versions from the 32-bit registry view and, on a 64-bit OS, also from the
 * 64-bit view. With exactly one version found it starts that version at once; otherwise it binds
 * the list and preselects the entry matching the project's version name. The Start button and a
 * double-click both start the selected entry and close the window, and Start stays disabled until
 * something is selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Talrovel.VersionSelector.Properties;
using Microsoft.Win32;

namespace Talrovel.VersionSelector
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Read once from settings and used as a segment of the registry path
        /// Software\Talrovel\{AppName}\Versions.
        /// </summary>
        private static readonly string AppName = Settings.Default.AppName;

        public MainWindow()
        {
            InitializeComponent();

            Title = $"Talrovel {Settings.Default.AppName} Versionsauswahl";
            ProjectInfo projectInfo = null;
            // A missing, unreadable or malformed project file is only written to the console, so
            // the window still opens, just without the project label or a preselection.
            try
            {
                projectInfo = ProjectInfo.GetProjectInfo();
                if (projectInfo != null)
                {
                    spProjectFileName.Visibility = Visibility.Visible;
                    lbProjectFileName.Content = projectInfo.VersionDescription;
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
            }
            var versionInfos = GetVersions().ToArray();
            // With a single installed version there is nothing to choose, so it is launched right
            // away and the window is asked to close.
            if (versionInfos.Length == 1)
            {
                versionInfos.First().StartVersion();
                Close();
            }
            VersionList.ItemsSource = versionInfos;
            // Matches by prefix: a project whose VersionName is "STUDIO (12)" preselects a
            // registry entry named "STUDIO (12)" shown as "STUDIO (12) - [file version]". If
            // nothing matches, nothing is selected and Start stays disabled.
            var defaultItem = projectInfo == null ? null : versionInfos.FirstOrDefault(i => i.Name.StartsWith(projectInfo.VersionName));
            if (defaultItem != null)
                VersionList.SelectedItem = defaultItem;
            VersionList.Focus();

        }
        /// <summary>
        /// Returns null when the file is missing or has no associated icon, which leaves the list
        /// image empty. Otherwise it converts the icon through a GDI bitmap handle into a WPF
        /// BitmapSource.
        /// </summary>
        private static ImageSource GetImageSourceFromFile(string fileName)
        {
            if (!File.Exists(fileName))
                return null;
            Icon ico = System.Drawing.Icon.ExtractAssociatedIcon(fileName);
            if (ico == null) return null;


            return Imaging.CreateBitmapSourceFromHBitmap(ico.ToBitmap().GetHbitmap(), IntPtr.Zero, Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());

        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private VersionInfo[] GetVersions()
        {
            var list = new List<VersionInfo>();
            // The 32-bit view is read first. On a 64-bit OS the 64-bit view is appended, so
            // entries registered in both views appear twice.
            var registryKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            list.AddRange(GetVersionFromRegistryKey(registryKey));

            if (Environment.Is64BitOperatingSystem)
            {
                var registryKey64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                list.AddRange(GetVersionFromRegistryKey(registryKey64));

            }

            return list.ToArray();
        }


        /// <summary>
        /// Lazy iterator that only runs when AddRange enumerates it. It yields one entry for each
        /// subkey under Versions whose Path plus ExeName points to an existing file, and yields
        /// nothing if the Versions key is absent.
        /// </summary>
        private static IEnumerable<VersionInfo> GetVersionFromRegistryKey(RegistryKey registryKey)
        {
            var keyName = $@"Software\Talrovel\{AppName}\Versions";
            var reg = registryKey.OpenSubKey(keyName);

            var arguments = Environment.GetCommandLineArgs();
            // The first command-line argument is wrapped in quotes so that a path with spaces
            // reaches the started program as one argument. Without an argument it stays empty.
            var project = arguments.Length > 1 ? $"\"{arguments[1]}\"" : string.Empty;


            if (reg != null)
            {
                foreach (var keyname in reg.GetSubKeyNames())
                {
                    var subKey = reg.OpenSubKey(keyname);
                    if (subKey != null)
                    {
                        // A subkey lacking Path or ExeName makes Path.Combine throw, and nothing
                        // in this method catches that.
                        var fileName = Path.Combine((string)subKey.GetValue("Path"), (string)subKey.GetValue("ExeName"));
                        if (File.Exists(fileName))
                        {
                            try
                            {

                                yield return new VersionInfo
                                {
                                    Name = (string)subKey.GetValue("Name") + " - [" +
                                           System.Diagnostics.FileVersionInfo.GetVersionInfo(fileName).FileVersion + "]",
                                    Path = (string)subKey.GetValue("Path"),
                                    ExeName = (string)subKey.GetValue("ExeName"),
                                    Arguments = project,
                                    ImageSource = GetImageSourceFromFile(fileName),
                                };
                            }
                            finally
                            {
                                // Runs once the consumer moves past the yielded item or stops
                                // enumerating, so every opened subkey is closed.
                                subKey.Close();
                            }
                        }
                    }
                }
            }
        }


        private void StartButton_OnClick(object sender, RoutedEventArgs e)
        {
            StartVersion();
        }

        /// <summary>
        /// With no selection nothing is started, but the window still closes.
        /// </summary>
        private void StartVersion()
        {
            (VersionList.SelectedItem as VersionInfo)?.StartVersion();
            Close();
        }

        private void VersionList_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            StartVersion();
        }

        private void VersionList_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            StartButton.IsEnabled = VersionList.SelectedItem != null;
        }
    }
}
