/*
 * Registers the dialog-showing command under the name ConfigureExternalApplications;
 * ShowDialogCommand supplies all of its behaviour.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.ExternalTools.Views;
using Talrovel.Studio.UI.WPF.Commands.Hidden;

namespace Talrovel.Studio.ExternalTools.Commands
{
    [CommandRegistration("ConfigureExternalApplications")]
    class ConfigureExternalApplicationsCommand : ShowDialogCommand<ExternalApplicationsConfigurationDialog>
    {

    }
}
