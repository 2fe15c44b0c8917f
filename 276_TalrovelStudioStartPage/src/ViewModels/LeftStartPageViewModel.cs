/*
 * Backs the left area of the start page. It shows the running version and whether a newer one is
 * available, and it offers commands for the homepage, a support callback mail, the
 * remote-maintenance download, the settings dialog and installing an update. The constructor
 * builds the commands and then starts InitAsync without awaiting it, so the object is returned
 * while the update check is still running. InitAsync asks the update manager for the latest
 * version on a pool thread and compares it with the application version. It then raises one change
 * notification for all properties so bindings reread the status texts.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Talrovel.Common.OnlineHelp;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Studio.Engine.Annotations;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.StartPage.Properties;
using Talrovel.Studio.UI.WPF.Commands;
using Talrovel.Studio.UpdaterPlugin.Commands;
using Talrovel.Ui.Wpf.Commands;
using TalrovelUpdater2;

namespace Talrovel.Studio.StartPage.ViewModels
{
    public class LeftStartPageViewModel : INotifyPropertyChanged
    {
        #region fields

        private readonly ILicenseService _licenseService;
        private readonly IApplicationInfo _applicationInfo;
        private readonly ICommandInterpreter _commandInterpreter;

        private bool _statusDeterminationInProgress;
        /// <summary>
        /// Null means the update check has not finished yet. UpdateStatus, VersionImage and
        /// UpdateHint read this field directly so they can tell "unknown" apart from "no update".
        /// </summary>
        private bool? _isUpdateAvailable;

        #endregion

        #region constructors

        public LeftStartPageViewModel(ILicenseService licenseService, IApplicationInfo applicationInfo, ICommandInterpreter commandInterpreter)
        {
            _licenseService = licenseService;
            _applicationInfo = applicationInfo;
            _commandInterpreter = commandInterpreter;


            NavigateToTalrovelHomepageCommand = new DelegateCommand(NavigateToTalrovelHomepage);
            InstallUpdateCommand = new DelegateCommand(InstallUpdate);
            RückrufBitteErstellenCommand = new DelegateCommand(RückrufBitteErstellen);
            PcVisitStartenCommand = new DelegateCommand(PcVisitStarten);
            EditEinstellungenCommand = new DelegateCommand(EditEinstellungen);

            _isUpdateAvailable = null;

            // Not awaited, so the update check runs in the background. Until it completes,
            // UpdateStatus shows the "determining status" text.
            InitAsync();
        }

        #endregion

        #region methods

        private void NavigateToTalrovelHomepage()
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/");
        }

        private void EditEinstellungen()
        {
            // The configuration dialog is reached through the command interpreter, which resolves
            // the command instance, rather than being created here.
            _commandInterpreter.ResolveCommand<ShowConfigurationDialogCommand>().Execute(null);
        }

        private void RückrufBitteErstellen()
        {
            string email = "support@vendor.example";
            string betreff = Resources.NewLeftStartPageViewModel_RückrufBitteErstellen_Supportanfrage;
            string nachricht = Resources.NewLeftStartPageViewModel_RückrufBitteErstellen_Bitte_um_Rückruf_unter_;

            // Subject and body come from resources and are percent-escaped with EscapeDataString
            // so spaces and umlauts survive in the mailto link. The shell then passes the link to
            // the default mail handler.
            string url = $"mailto:{email}?subject={Uri.EscapeDataString(betreff)}&body={Uri.EscapeDataString(nachricht)}";

            var processStartInfo = new System.Diagnostics.ProcessStartInfo
            {
                FileName = url,
                UseShellExecute = true
            };

            System.Diagnostics.Process.Start(processStartInfo);
        }

        private void PcVisitStarten()
        {
            PcVistStarter.Start();
        }

        private void InstallUpdate()
        {
            // The update command is resolved with the argument "SILENT" and executed without a
            // parameter.
            _commandInterpreter.ResolveCommand<InstallUpdateCommand>("SILENT").Execute(null);
        }

        #endregion

        #region properties

        public string VersionsNummer
        {
            get
            {
                return _applicationInfo.Version.ToString();
            }
        }

        public string UpdateStatus
        {
            get
            {
                // Three texts come from one nullable flag: null gives the "determining" text,
                // false gives the "up to date" text, and true gives the "update" text.
                return _isUpdateAvailable switch
                {
                    null => Resources.NewLeftStartPageViewModel_UpdateStatus_Ermittle_Status___,
                    false => Resources.NewLeftStartPageViewModel_UpdateStatus_Version_ist_aktuell,
                    _ => Resources.NewLeftStartPageViewModel_UpdateStatus_Version_updaten
                };
            }
        }

        public bool StatusDeterminationInProgress
        {
            get { return _statusDeterminationInProgress; }
            private set
            {
                if (value == _statusDeterminationInProgress)
                    return;
                _statusDeterminationInProgress = value;
                // An empty property name tells WPF bindings that every property changed. That way
                // UpdateHint, which depends on this flag, is reread as well.
                OnPropertyChanged(string.Empty);
            }
        }

        public bool IsUpdateAvailable
        {
            // While the check is still running the field is null, which this getter reports as
            // false.
            get { return _isUpdateAvailable == null ? false : (bool)_isUpdateAvailable; }
            private set
            {
                _isUpdateAvailable = value;
                OnPropertyChanged(nameof(IsUpdateAvailable));
            }
        }

        public Version UpdateVersion { get; private set; }

        public string VersionImage
        {
            get
            {
                // Any value other than true, including null during the check, shows the check-mark
                // image.
                return _isUpdateAvailable != true ? "images/navigate_check.png" :
                                                    "images/arrow_circle2.png";
            }
        }

        private async Task InitAsync()
        {
            StatusDeterminationInProgress = true;
            // GetUpdateVersion runs on a pool thread. The in-progress flag is reset through the
            // dispatcher on the UI thread before the result is returned, so the "in progress"
            // state ends as soon as the lookup returns.
            UpdateVersion = await Task.Run(() =>
            {
                var updateVersion = UpdateManager.GetUpdateVersion();
                Application.Current.Dispatcher.Invoke(() => StatusDeterminationInProgress = false);
                return updateVersion;
            });
            IsUpdateAvailable = UpdateVersion != null && UpdateVersion > _applicationInfo.Version;
            // Refreshes all bindings at once, because UpdateStatus, VersionImage and UpdateHint
            // derive from this state but raise no notifications of their own.
            OnPropertyChanged(string.Empty);
        }

        public string UpdateHint
        {
            get
            {
                // While checking, the hint repeats the status text. Afterwards it is empty unless
                // an update exists; in that case UpdateVersion is formatted into the download
                // text.
                return StatusDeterminationInProgress ? Resources.NewLeftStartPageViewModel_UpdateStatus_Ermittle_Status___ :
                                                      _isUpdateAvailable != true ? "" : string.Format(Resources.NewLeftStartPageViewModel_UpdateHint_Version_steht_zum_Download_bereit, UpdateVersion);
            }
        }

        public ICommand InstallUpdateCommand { get; }

        public ICommand RückrufBitteErstellenCommand { get; }

        public ICommand PcVisitStartenCommand { get; }

        public ICommand NavigateToTalrovelHomepageCommand { get; }

        public string UrlOnlinehilfe
        { 
            get
            {
                // The help base address is derived from the licensed version, with the product id
                // set to None.
                return OnlineHelpUtils.GetOnlineHelpBaseUrl(_licenseService.Installations.LicenseVersion, OnlineHelpProductId.None);
            } 
        }

        public ICommand EditEinstellungenCommand { get; }

        #endregion

        #region event-handlers

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region event-emitters

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

    }
}
