/*
 * Hidden pluginConfig command that shows the plugin configuration dialog modally; all work happens
 * in GetUserInput, which returns true only when the dialog closes with true.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.UI.WPF.Dialogs;

namespace Talrovel.Studio.UI.WPF.Commands.Hidden
{
    [CommandRegistration("pluginConfig", Hidden = true)]
    class PluginConfigCommand : StudioCommand
    {
        public override void ExecuteNonInteractive()
        {
        }
        public override bool GetUserInput()
        {
            var pluginConfigDialog = new PluginConfigurationDialog();
            return (pluginConfigDialog.ShowDialog() == true);
        }
    }
}
