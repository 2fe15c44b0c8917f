/*
 * Plugin entry that, during a first install, shows the configuration wizard centred on the main
 * window when the license file's last-write date differs from the date stored in the
 * configuration. No wizard is shown when the configuration is missing or the license file does not
 * exist.
 */
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Services.Services;
using Talrovel.Studio.Wizards.ConfigurationWizard;
using System.IO;
using System.Windows;
using TalrovelStudio;

namespace Talrovel.Studio.Wizards
{
    public class WizardPlugin : PluginBase
    {
        #region Overrides

        public override void OnLoadingPlugin()
        {
            ConfigurationWizardService configService = new ConfigurationWizardService();
            if (StudioApplication.Instance.Settings.IsFirstInstall)
            {
                var xmlConfig = configService.LoadConfiguration();
                if (xmlConfig != null && File.Exists(StudioApplication.Instance.GetFullPath(xmlConfig.LicensePath)))
                {
                    FileInfo fileInfo = new FileInfo(StudioApplication.Instance.GetFullPath(xmlConfig.LicensePath));
                    // This is inequality, not greater-than, so an older license file also brings
                    // up the wizard; only the date part counts.
                    if (fileInfo.LastWriteTime.Date != xmlConfig.LastModifiedLicenseDate.Date)
                    {
                        var configWizard = new ConfigurationWizard.ConfigurationWizard(Application.Current.MainWindow,
                                                                                    WindowStartupLocation.CenterOwner);
                        configWizard.ShowWizard();
                    }
                }
            }
        }

        public override void OnPluginsLoaded()
        {
        }

        #endregion
    }
}
