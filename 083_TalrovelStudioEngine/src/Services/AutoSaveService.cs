/*
 * Schedules periodic recovery saves of the active project with a Windows Forms timer, whose ticks
 * run on the UI thread. The constructor reads the engine settings once, subscribes to settings
 * changes and starts the timer at the configured interval. Each tick does one of two things. While
 * background tasks are off or a command is running, it shortens the interval to poll again soon.
 * Otherwise it restores the full interval and queues a single recovery-save command, which the
 * command interpreter carries out later.
 */
using System;
using System.Windows.Forms;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Commands.DocumentHandling;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Services.Application;
using Talrovel.Studio.Engine.Settings;
using Talrovel.Studio.Services;
using Microsoft.Practices.Prism.PubSubEvents;

namespace Talrovel.Studio.Engine.Services
{
    /// <summary>
    /// Kümmert sich um die automatische Sicherung der aktiven Dokumente und des aktiven Projektes.
    /// Der entsprechende Status muss im _engineSettings gespeicher sein.
    /// </summary>
    /// <see cref="EngineSettings"/>
    class AutoSaveService
    {
        private readonly IProjectServices _projectServices;
        private readonly ICommandInterpreter _commandInterpreter;
        private readonly IApplicationController _applicationController;
        private readonly Timer _recoveryTimer;
        private readonly IStatusBar _statusBar;
        private readonly EngineSettings _engineSettings;

        public AutoSaveService(ConfigurationDataRepository configurationDataRepository, 
                               IStatusBar statusBar, 
                               IProjectServices projectServices, 
                               ICommandInterpreter commandInterpreter, 
                               IEventAggregator eventAggregator, 
                               IApplicationController applicationController)
        {
            _engineSettings = configurationDataRepository.GetObject<EngineSettings>();
            _statusBar = statusBar;
            _projectServices = projectServices;
            _commandInterpreter = commandInterpreter;
            _applicationController = applicationController;
            eventAggregator.GetEvent<SettingsChangedEvent>().Subscribe(SetTimerInterval);

            _recoveryTimer = new Timer();
            // The timer must already exist here, because this call sets its interval and enables
            // it; Tick is hooked afterwards, which works because a Forms timer only ticks from the
            // message loop.
            SetTimerInterval(null);
            _recoveryTimer.Tick += OnRecoveryTimerTick;
        }

        /// <summary>
        /// Handles any settings change, whatever its id, by rereading AutoSaveInterval from the
        /// settings object held since construction.
        /// </summary>
        private void SetTimerInterval(string id)
        {
            ResetTimer();
        }

        private void ResetTimer()
        {
            SetTimerInterval(_engineSettings.AutoSaveInterval);
        }

        private void SetTimerInterval(int newIntervalInSeconds)
        {
            // Converts seconds to milliseconds, so 300 s becomes 300000 ms. A Forms timer rejects
            // intervals below 1, so AutoSaveInterval must be at least 1 second, and values above
            // about 2147483 seconds overflow the int product.
            _recoveryTimer.Interval = newIntervalInSeconds * 1000;
            _recoveryTimer.Enabled = true;
        }

        private void OnRecoveryTimerTick(object sender, EventArgs e)
        {
            if (_projectServices.ActiveProject != null)
            {
                if (!_applicationController.AreBackgroundTasksEnabled || _commandInterpreter.IsCommandActive)
                {
                    // Den Timer kurz auf die gleiche Einstellung (shorter max. 10 s) setzen, um den Zustand zu überprüfen.
                    int timeout = Math.Min(_engineSettings.AutoSaveInterval, 10);
                    // With an interval of 300 s the timer now polls every 10 s, and with 5 s it
                    // stays at 5 s; the full interval comes back only through ResetTimer once a
                    // save is queued.
                    SetTimerInterval(timeout);
                    return;
                }
                // Ein Auto-Save Command darf nur einmal in der Queue vorkommen.
                if (!_commandInterpreter.IsInCommandQueue("SaveProjectForRecovery"))
                {
                    // The full interval restarts only when a new save is queued; if a save is
                    // still waiting in the queue, this tick changes nothing and the timer keeps
                    // its current, possibly shortened, interval.
                    ResetTimer();
                    _statusBar.ShowInfo("Automatische Sicherung ist geplant.");
                    // The command is resolved from the interpreter and given the project as it is
                    // at this moment, then queued rather than run, so the save happens when the
                    // interpreter works through its queue.
                    var cmd = _commandInterpreter.ResolveCommand<SaveProjectForRecoveryCommand>();
                    cmd.ProjectToSave = _projectServices.ActiveProject;
                    _commandInterpreter.AddToCommandQueue(cmd);
                }
            }
        }
    }
}
