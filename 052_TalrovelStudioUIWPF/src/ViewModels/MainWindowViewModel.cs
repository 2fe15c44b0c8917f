/*
 * Groups the services the main window binds to: the status bar, the application information and
 * the licensing service, all passed in through the constructor. LicenseService can only be set
 * there, while the other two stay settable afterwards without raising change notifications.
 */
using System.Runtime.CompilerServices;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.Services.Licensing;

namespace Talrovel.Studio.UI.WPF.ViewModels
{
    public class MainWindowViewModel
    {
        #region Constructors and Destructors
        public MainWindowViewModel(IStatusBar statusBarViewModel, IApplicationInfo applicationInfo, ILicenseService licenseService)
        {
            StatusBarViewModel = statusBarViewModel;
            ApplicationInfo = applicationInfo;
            LicenseService = licenseService;
        } 
        #endregion

        #region Public Properties

        public IStatusBar StatusBarViewModel { get; set; }

        public IApplicationInfo ApplicationInfo { get; set; }

        public ILicenseService LicenseService { get; }

        #endregion
    }
}
