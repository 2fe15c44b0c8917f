/*
 * Backs the start page's left area with commands, all driven by the injected services, that open
 * the homepage, prepare a callback request as an e-mail, start the remote-support download, open
 * settings and install an update. The constructor starts an asynchronous update check that moves
 * the nullable update flag from unknown to true or false. UpdateStatus, UpdateHint and
 * VersionImage are derived from that flag and the in-progress flag. They are refreshed by raising
 * PropertyChanged with an empty name, which WPF treats as all properties changed.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Talrovel.Core.StartPage.Model;
using Talrovel.Core.StartPage.Properties;
using Talrovel.Ui.Wpf.Commands;
using TalrovelUpdater2;
using System.ComponentModel;

namespace Talrovel.Core.StartPage.ViewModels;

using System.Diagnostics;

public class LeftStartPageViewModel : INotifyPropertyChanged
{
    private readonly IStartPageServices _startPageServices;
    public Version ApplicationVersion { get; }

    public LeftStartPageViewModel(IStartPageServices startPageServices)
    {
        _startPageServices = startPageServices;
        ApplicationVersion = startPageServices.ApplicationVersion;
        NavigateToTalrovelHomepageCommand = new DelegateCommand(NavigateToTalrovelHomepage);
        InstallUpdateCommand = new DelegateCommand(InstallUpdate);
        RückrufBitteErstellenCommand = new DelegateCommand(RückrufBitteErstellen);
        PcVisitStartenCommand =  new DelegateCommand(PcVisitStarten);
        EditEinstellungenCommand =  new DelegateCommand(EditEinstellungen);
        // Null means the update state is unknown, and UpdateStatus shows its pending text.
        // InitAsync replaces it with true or false, but only when updates are supported.
        _isUpdateAvailable = null;
        // This is fire-and-forget: the constructor returns at once while the check runs.
        _ = InitAsync();
    }

    private void NavigateToTalrovelHomepage()
    {
        System.Diagnostics.Process.Start(new ProcessStartInfo { FileName = "https://www.talrovel.example/", UseShellExecute = true });
    }

    private void EditEinstellungen()
    {
        _startPageServices.EditEinstellungenFunc?.Invoke();
    }

    private void RückrufBitteErstellen()
    {
        var mailto = "support@talrovel.example";
        var subject = Resources.NewLeftStartPageViewModel_RückrufBitteErstellen_Supportanfrage;
        var body = Resources.NewLeftStartPageViewModel_RückrufBitteErstellen_Bitte_um_Rückruf_unter_;
        // Percent-encodes both texts so spaces, umlauts or '&' cannot break the mailto query; for
        // example, a space becomes %20.
        var escapedSubject = Uri.EscapeDataString(subject);
        var escapedBody = Uri.EscapeDataString(body);
        string mailString = @"mailto:" + mailto + "?subject=" + escapedSubject + "&body=" + escapedBody;
        try
        {
            Process.Start(new ProcessStartInfo { FileName = mailString, UseShellExecute = true});
        }
        catch (System.ComponentModel.Win32Exception ex)
        {
            MessageBox.Show(string.Format(Resources.StartPageLeftAreaControl_MailToAppNotFound, ex.Message), Resources.StartPageLeftAreaControl_Error,
                MessageBoxButton.OK, MessageBoxImage.Hand);
        }
    }

    private void PcVisitStarten()
    {
        PcVistStarter.Start();
    }

    private void InstallUpdate()
    {
        // InstallUpdateFunc may be null, and invoking it without this check would throw.
        if(IsVersionUpdateSupported)
        {
            _startPageServices.InstallUpdateFunc();
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public string VersionsNummer => ApplicationVersion.ToString();

    public bool IsVersionUpdateSupported => _startPageServices.InstallUpdateFunc != null;

    public bool IsEditEinstellungenSupported => _startPageServices.EditEinstellungenFunc != null;

    public string UpdateStatus => _isUpdateAvailable switch
    {
        true=> Resources.NewLeftStartPageViewModel_UpdateStatus_Version_updaten,
        false => Resources.NewLeftStartPageViewModel_UpdateStatus_Version_ist_aktuell,
        _ => Resources.NewLeftStartPageViewModel_UpdateStatus_Ermittle_Status___
    };

    private bool _statusDeterminationInProgress;

    public bool StatusDeterminationInProgress
    {
        get=> _statusDeterminationInProgress;
        private set
        {
            if(value==_statusDeterminationInProgress)
            {
                return;
            }

            _statusDeterminationInProgress = value;
            // An empty name tells WPF that every property changed, so UpdateHint, which reads this
            // flag, is re-evaluated as well.
            OnPropertyChanged(string.Empty);
        }
    }

    private bool? _isUpdateAvailable;

    public bool IsUpdateAvailable
    {
        // Reports false while the check is pending or when it never ran.
        get=> _isUpdateAvailable ?? false;
        private set
        {
            _isUpdateAvailable = value;
            OnPropertyChanged(nameof(IsUpdateAvailable));
        }
    }

    public Version UpdateVersion { get; private set; }

    /// <summary>
    /// While the update state is unknown, this shows the same check image as when no update is
    /// available.
    /// </summary>
    public string VersionImage => _isUpdateAvailable ?? false ? "/Talrovel.Core.StartPage;component/Images/arrow_circle2.png" : "/Talrovel.Core.StartPage;component/Images/navigate_check.png";

    private async Task InitAsync()
    {
        if(IsVersionUpdateSupported)
        {
            StatusDeterminationInProgress = true;
            // GetUpdateVersion runs on a thread-pool thread. The in-progress flag is reset through
            // the dispatcher because its setter raises PropertyChanged for the bound view.
            UpdateVersion = await Task.Run(() =>
            {
                var version = UpdateManager.GetUpdateVersion();
                Application.Current.Dispatcher.Invoke(() =>
                {
                    StatusDeterminationInProgress = false;
                });
                return version;
            });
            // A null version, or one that is not newer, counts as no update. For example, 2.1
            // against 2.0.5 gives true, and 2.0.5 against 2.0.5 gives false.
            IsUpdateAvailable = UpdateVersion != null && UpdateVersion > ApplicationVersion;
            // Refreshes the derived texts and the image, which raise no notification of their own.
            OnPropertyChanged(string.Empty);
        }
    }

    public string UpdateHint
    {
        get
        {
            if(StatusDeterminationInProgress)
            {
                return Resources.NewLeftStartPageViewModel_UpdateStatus_Ermittle_Status___;
            }

            // Formats the available version into the hint; when there is no update, the hint is
            // empty.
            return _isUpdateAvailable ?? false ? string.Format(Resources.NewLeftStartPageViewModel_UpdateHint_Version_steht_zum_Download_bereit, UpdateVersion) : "";
        }
    }

    public ICommand InstallUpdateCommand { get; }

    public ICommand RückrufBitteErstellenCommand { get; }

    public ICommand PcVisitStartenCommand { get; }

    public ICommand NavigateToTalrovelHomepageCommand { get; }

    public string UrlOnlinehilfe => _startPageServices.OnlineHilfeUrl;

    public ICommand EditEinstellungenCommand { get; }

    /// <summary>
    /// Erstellt das Event <see cref="PropertyChanged" />.
    /// </summary>
    /// <param name="propertyName">Der Name des Datums-Eigenschaft.</param>
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
