/*
 * Registers the ChangeManufacturer command, which switches the manufacturer through the toolbar
 * view model during user input and does nothing when run non-interactively.
 */
namespace Talrovel.Studio.Heizlast.Commands.Hidden
{
    using Talrovel.Common;
    using Talrovel.Studio.Engine;
    using Talrovel.Studio.Engine.CommandModel;

    [CommandRegistration("ChangeManufacturer")]
    internal class HerstellerwechselCommand : HaustechnikCommand

    {
        public HerstellerwechselCommand()
        {
            IsExecutedAsync = false;
        }

        public override bool GetUserInput()
        {
            // The whole manufacturer change happens here, marshalled to the UI thread because it
            // goes through the toolbar view model.
            System.Windows.Threading.Dispatcher.CurrentDispatcher.ExecuteInUiThread(() => HaustechnikToolbarViewModel.ChangeManufacturer());
            return true;
        }

        /// <summary>
        /// Left empty because GetUserInput already did the work.
        /// </summary>
        public override void ExecuteNonInteractive()
        {
        }
    }
}
