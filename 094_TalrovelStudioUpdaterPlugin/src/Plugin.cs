/*
 * Queues a silent update check once all plugins have loaded, but only when automatic updates are
 * enabled and enough days have passed since the last check. The command is resolved and queued
 * through the command interpreter instead of being run directly here.
 */
using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.UpdaterPlugin.Commands;

namespace Talrovel.Studio.UpdaterPlugin
{

    public class Plugin : TalrovelPlugin
    {
        private readonly ICommandInterpreter _commandInterpreter;

        public Plugin(ICommandInterpreter commandInterpreter)
            : base("Talrovel aktualisieren", "Automatische Aktualisierungen für Talrovel STUDIO", null)
        {
            _commandInterpreter = commandInterpreter;
        }

        

        public override void OnLoadingPlugin()
        {
            base.OnLoadingPlugin();
        }

        public override void OnPluginsLoaded()
        {
            base.OnPluginsLoaded();

            if (UpdaterConfiguration.Default.AutoUpdateEnabled)
            {
                // Example: with a last check on the 1st and a span of 7, the check first runs on
                // the 8th. A span of 0 runs it on every start.
                if (DateTime.Now.Date >= UpdaterConfiguration.Default.LastUpdateCheck.AddDays(UpdaterConfiguration.Default.AutoUpdateTimeSpan))
                {
                    // The date is recorded before the command is queued, so a cancelled or failed
                    // check still waits a full span.
                    UpdaterConfiguration.Default.LastUpdateCheck = DateTime.Now.Date;

                    var checkForUpdatesCommand = _commandInterpreter.ResolveCommand<InstallUpdateCommand>(InstallUpdateCommand.NoPopupMessages);
                    _commandInterpreter.AddToCommandQueue(checkForUpdatesCommand);
                }
            }
        }
    }
}
