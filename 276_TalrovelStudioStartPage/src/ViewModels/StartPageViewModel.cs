/*
 * Root view model of the start page. It holds the left and top area view models and builds the
 * address of the embedded news feed. The feed address combines the first two characters of the
 * installation's Derivat, the installation's display name, a fixed locale and a year-style major
 * version derived from the application version. The homepage command opens the vendor site through
 * the shell.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Talrovel.Common.Utilities;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Studio.Engine.Commands.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.Services;
using Talrovel.Studio.UI.WPF.Commands;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;
using LanguageId = Talrovel.Material.Articles.Contract.Model.LanguageId;
using Application = System.Windows.Application;
using Talrovel.Studio.Engine;

namespace Talrovel.Studio.StartPage.ViewModels
{
    public class StartPageViewModel : ViewModelBase
    {
        #region fields

        public TopStartPageViewModel TopStartPageViewModel { get; }

        #endregion
        /// <summary>
        /// A LanguageId is assigned to a string field, so a conversion from LanguageId to string is
        /// applied here. The value is fixed to German.
        /// </summary>
        public string LocaleId = new LanguageId("de");

        #region constructors

        public StartPageViewModel(LeftStartPageViewModel leftStartPageViewModel, TopStartPageViewModel topStartPageViewModel, ILicenseService licenseService, IApplicationInfo applicationInfo)
        {
            
            this.TopStartPageViewModel = topStartPageViewModel;
            this._licenseService = licenseService;
            this._applicationInfo = applicationInfo;
            LeftStartPageViewModel = leftStartPageViewModel;
            NavigateToTalrovelHomepageCommand = new DelegateCommand(OnNavigateToTalrovelHomepage);
        }

        #endregion

        #region properties
     
        public LeftStartPageViewModel LeftStartPageViewModel { get; set; }

        public ICommand NavigateToTalrovelHomepageCommand { get; }

        private readonly ILicenseService _licenseService;
        private readonly IApplicationInfo _applicationInfo;
     
        public string MajorVersion { 
            get
            {
                // Formats the major version as two digits with a "20" prefix. Major 5 gives
                // "2005", major 24 gives "2024", and major 123 gives "20123".
                return $"20{_applicationInfo.Version.Major:D2}";
            }
        }

        public string NewsFeedsUrl
        {
            get
            {
                // Substring(0, 2) requires Derivat to have at least two characters. For example,
                // "ABX" yields "AB".
                var derivat = _licenseService.InstallationInfo.Installation.Derivat.Substring(0, 2);
                var referrer = _licenseService.InstallationInfo.Installation.DisplayName;
                // Each read rebuilds the address from the current license data and MajorVersion.
                return $"https://news.vendor.example/embed.html?configurationName=derivat_{derivat}&localeid={LocaleId}&clientName=studio&clientVersion={MajorVersion}&referrer={referrer}";
            }
        }

        #endregion

        #region methods

       
        private static void OnNavigateToTalrovelHomepage()
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/");
        }

        #endregion
    }
}
