/*
 * Plugin that registers the project wizards and runs license acceptance on first start.
 * OnLoadingPlugin reads the wizards configuration section and registers each wizard with the Unity
 * container only when its flag is set. OnPluginsLoaded relies on that section, so it must run
 * afterwards. The container is kept in a static field so that the static license method can
 * resolve services, which requires a plugin instance to have been constructed first.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.WPF.Wizards;
using Talrovel.Core.TermsOfUseWizard.Views.LicenseAcceptance;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Services.Configuration;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.Wizards.ConfigurationWizard;
using Talrovel.Studio.Wizards.ProjectWizards.CreateProject;
using Talrovel.Studio.Wizards.ProjectWizards.OpenProject;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Wizards;

public class WizardPlugin : TalrovelPlugin
{
    private readonly IConfigurationDataRepository _configurationDataRepository;
    private static IUnityContainer _unityContainer;
    private WizardsConfigurationSection _wizardsConfigurationSection;

    public WizardPlugin(IUnityContainer unityContainer, IConfigurationDataRepository configurationDataRepository) :
        base("Talrovel.Studio.ProjectWizards", "Assistenten für Talrovel STUDIO")
    {
        _unityContainer = unityContainer;
        _configurationDataRepository = configurationDataRepository;
        SetImage("Images/wizard_32.png");
    }

    public override void OnLoadingPlugin()
    {
        base.OnLoadingPlugin();
        _wizardsConfigurationSection = _configurationDataRepository.GetObject<WizardsConfigurationSection>();
        if (_wizardsConfigurationSection.UseOpenProjectWizard)
        {
            _unityContainer.RegisterType<IOpenProjectWizard, OpenProjectWizard>();
        }
        if (_wizardsConfigurationSection.UseCreateProjectWizard)
        {
            _unityContainer.RegisterType<ICreateProjectWizard, CreateProjectWizard>();
        }
    }

    public override void OnPluginsLoaded()
    {
        base.OnPluginsLoaded();
        if (_wizardsConfigurationSection.StudioConfigurationWizardFirstRun)
        {

            if (ShowLicenseAcceptanceWizard() == true)
            {
                // The first-run flag is cleared only after acceptance; a declined acceptance keeps
                // it set and it is saved that way, so the check repeats on the next start.
                _wizardsConfigurationSection.StudioConfigurationWizardFirstRun = false;
            }

            _configurationDataRepository.Save();
        }
    }

    public static bool ShowLicenseAcceptanceWizard()
    {
        var wizard = new LicensesAcceptanceWizard();
        var timestampAcceptance = StudioEngineConfiguration.Default.TimeStampOfAcceptance;

        var applicatonName = _unityContainer.Resolve<ILicenseService>()
            .InstallationInfo.Installation.DisplayName;
        // The stored acceptance time is passed by reference, and the value the wizard leaves in it
        // is written back only when Show reports success.
        if (!wizard.Show(applicatonName, ref timestampAcceptance))
        {
            return false;
        }
        StudioEngineConfiguration.Default.TimeStampOfAcceptance = timestampAcceptance;
        return true;
    }
}
