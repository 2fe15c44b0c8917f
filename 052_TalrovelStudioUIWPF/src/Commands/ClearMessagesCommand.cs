/*
 * Command registered as hidden under "ClearMessages" that empties the injected message collection
 * when it runs; it has no user-input step and keeps no state beyond that collection.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.UI.WPF.Commands
{
    [CommandRegistration("ClearMessages", Hidden = true)]
    internal class ClearMessagesCommand : StudioCommand
    {
        private readonly IMessageCollection _MessageLogger;

        public ClearMessagesCommand(IMessageCollection messageLogger)
        {
            _MessageLogger = messageLogger;
        }

        public override void ExecuteNonInteractive()
        {
            _MessageLogger.Clear();
        }
    }
}
