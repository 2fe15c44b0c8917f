/*
 * Owns the launch list. At construction it loads the user's configured entries from stored XML,
 * reads the vendor's installed products from the registry once, and exposes both together through
 * Applications. The configuration dialog edits ConfiguredApplications in place and then calls
 * SaveConfiguredApplications and Refresh. Refresh only raises a change notification so bindings
 * re-read the merged list; it reads neither the file nor the registry again.
 * StartExternalApplicationCommand starts whatever entry is passed to it as the parameter.
 */
using Talrovel.Common.Graphics;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Input;

namespace Talrovel.Studio.ExternalTools.Model
{
    public class ExternalApplicationsRepository : ViewModelBase
    {
        #region Construction
        public ExternalApplicationsRepository(IApplicationDataRepository applicationDataRepository)
        {
            _applicationDataRepository = applicationDataRepository;

            // The command parameter must be a non-null ExternalApplication, because the lambda
            // calls it directly.
            StartExternalApplicationCommand = new DelegateCommand<ExternalApplication>((application) => {application.StartApplication();});

            // The same constant name is used by SaveConfiguredApplications callers, so saved edits
            // come back here on the next construction.
            ConfiguredApplications = LoadConfiguredApplications(ExternalApplicationsConfigurationFileName);

            // Detected products are read only here, so registry changes show up only when a new
            // repository is created.
            DetectedApplications = DetectInstalledTalrovelApplications();
        }
        #endregion Construction

        #region ExternalApplicationsConfiguration
        public const string ExternalApplicationsConfigurationFileName = "ConfiguredApplications";
        #endregion ExternalApplicationsConfiguration

        #region Properties

        public IEnumerable<ExternalApplication> Applications
        {
            // Union keeps configured entries first, then detected ones. ExternalApplication does
            // not override Equals, so only the very same instance appearing twice is dropped, and
            // entries with equal contents all stay. The result is recomputed on every read.
            get { return ConfiguredApplications.Union(DetectedApplications);}
        }

        public ObservableCollection<ExternalApplication> ConfiguredApplications { get; set; }
        public List<ExternalApplication> DetectedApplications { get; private set; }
        #endregion Properties

        #region Commands
        public ICommand StartExternalApplicationCommand { get; private set; }
        #endregion Commands

        #region Methods

        public List<ExternalApplication> DetectInstalledTalrovelApplications()
        {
            var registryApplicationList = new List<ExternalApplication>();
            // Opens the 32-bit view of HKLM read-only, which on 64-bit Windows is the WOW6432Node
            // branch. A missing key yields an empty list.
            var talrovelProducts = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"Software\Talrovel\Products");
            if (talrovelProducts == null)
            {
                return registryApplicationList;
            }
            try
            {
                // Each value name becomes Titel, and each value's data has the form
                // path|arguments. C:\Tools\App.exe|-x gives Befehl C:\Tools\App.exe,
                // Arbeitsverzeichnis C:\Tools and Argumente -x, and any parts after the second are
                // ignored.
                foreach (var product in talrovelProducts.GetValueNames())
                {
                    var applicationSettings = talrovelProducts.GetValue(product).ToString().Split(new[] { '|' });

                    var application = new ExternalApplication
                        {
                            Titel = product,
                            Arbeitsverzeichnis = Path.GetDirectoryName(applicationSettings[0]),
                            Befehl = applicationSettings[0],
                            Icon = ShellIcon.GetSmallIcon(applicationSettings[0])
                        };
                    if (applicationSettings.Length > 1)
                    {
                        application.Argumente = applicationSettings[1];
                    }

                    registryApplicationList.Add(application);

                }
            }
            finally
            {
                // The key is closed in finally even when one value fails to parse, for instance
                // when Path.GetDirectoryName rejects a path.
                talrovelProducts.Close();
            }
            return registryApplicationList;
        }

        public ObservableCollection<ExternalApplication> LoadConfiguredApplications(string fileName)
        {
            // The type requested here must match what SaveConfiguredApplications writes for the
            // saved file to load back.
            return _applicationDataRepository.LoadObjectUsingXmlSerialization<ObservableCollection<ExternalApplication>>(fileName);
        }

        public void SaveConfiguredApplications(string fileName)
        {
            _applicationDataRepository.SaveObjectUsingXmlSerialization(ConfiguredApplications, fileName);
        }

        /// <summary>
        /// Raises the notification for Applications only; the collections themselves stay as they
        /// are.
        /// </summary>
        internal void Refresh()
        {
            OnPropertyChanged("Applications");
        }
        #endregion Methods

        #region Members
        private readonly IApplicationDataRepository _applicationDataRepository;
        #endregion Members
    }
}
