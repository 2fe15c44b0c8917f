using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.StartPage.ViewModels;
using System;

namespace Talrovel.Studio.StartPage.Model
{
    /// <summary>
    /// Implementation des UriProvider für den Lerncenter
    /// </summary>
    internal class LernCenterUriProvider : LernCenterViewModel.IUriProvider
    {
        private const string OfflineInfoPage = @"Views\Controls\OfflineInfoPage.htm";
        /// <summary>
        /// Lokale Pfadangabe für Lerncenter wenn die Internetseite nicht erreichbar ist
        /// </summary>
        public Uri OfflineInfoPageLocation { get; }

        /// <summary>
        /// Onlineadresse für Lerncenter
        /// </summary>
        public Uri OnlineLernCenterLocation { get; }

        public LernCenterUriProvider(IApplicationFolders applicationFolders, ILicenseService licenseService)
        {
            OnlineLernCenterLocation = new Uri("https://startseite.vendor.example/" + licenseService.Installations.ProductId);
            string offlineInfoPage = System.IO.Path.Combine(applicationFolders.ApplicationDirectory, OfflineInfoPage);
            OfflineInfoPageLocation = new Uri(offlineInfoPage);
        }
    }
}
