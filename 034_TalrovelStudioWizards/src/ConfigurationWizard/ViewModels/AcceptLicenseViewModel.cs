/*
 * View model for the license page of the configuration wizard: setting IsAgree to true compares
 * the license file's last-write date with the date stored in the configuration and, when the file
 * is newer, stores both dates and saves the configuration. The getters return fixed values: the
 * hint text is null, so its visibility is Hidden, and IsAgree and IsFirstRun read true, so the
 * radio buttons are collapsed. Cancelling the wizard shuts down the whole application.
 */
using System;
using System.IO;
using System.Windows;
using Talrovel.Studio.Services.Services;
using Talrovel.Studio.Wizards.Resources;
using Talrovel.Util.WPF.Wizards.ViewModels;
using Microsoft.Practices.Unity;
using TalrovelStudio;

namespace Talrovel.Studio.Wizards.ConfigurationWizard.ViewModels
{
    public class AcceptLicenseViewModel : WizardPageViewModel
    {
        public string AcceptanceDateHintText
        {
            get
            {
                string retVal = null;

                return retVal;
            }
        }

        public Visibility AcceptanceDateHintTextVisibility
        {
            get { return string.IsNullOrEmpty(AcceptanceDateHintText) ? Visibility.Hidden : Visibility.Visible; }
        }

        /// <summary>
        /// Gets/sets whether the license is accepted; accepting stores the acceptance date
        /// </summary>
        public bool IsAgree
        {
            get { return true; }
            set
            {
                if (value)
                {
                    ConfigurationWizardService configurationWizardService = Repository.Instance.Locator.Resolve<ConfigurationWizardService>();
                    var xmlConfig = configurationWizardService.LoadConfiguration();
                    if (xmlConfig != null)
                    {
                        // The relative LicensePath is turned into a full path first; if the file
                        // is missing, nothing is stored.
                        if (File.Exists(StudioApplication.Instance.GetFullPath(xmlConfig.LicensePath)))
                        {
                            var fileInfo = new FileInfo(StudioApplication.Instance.GetFullPath(xmlConfig.LicensePath));
                            // Only the date parts are compared, so a rewrite on the stored day is
                            // not a change. For example, a file written on day 5 against a stored
                            // day 3 is saved, but against a stored day 5 it is not.
                            if (fileInfo.LastWriteTime.Date > xmlConfig.LastModifiedLicenseDate.Date)
                            {
                                xmlConfig.LastModifiedLicenseDate = fileInfo.LastWriteTime.Date;
                                xmlConfig.LastAcceptLicenseDate = DateTime.Now.Date;
                                configurationWizardService.SaveConfiguration(xmlConfig);
                            }
                        }
                    }
                }
            }
        }

        public bool IsFirstRun
        {
            get { return true; }
        }

        public Visibility RadioButtonsVisibility
        {
            get { return IsFirstRun ? Visibility.Collapsed : Visibility.Visible; }
        }

        #region Overrides

        protected override string GetSummaryText()
        {
            return StudioResx.AcceptLicensePage_Text;
        }

        protected override void OnWizardCanceled()
        {
            // Cancelling ends the application, not just the wizard.
            Application.Current.Shutdown();
        }

        protected override void OnWizardCompleted()
        {
        }

        protected override bool IsPageValid()
        {
            return true;
        }

        #endregion
    }
}
