/*
 * Resets the docking layout directly in GetUserInput, which always returns true, so
 * ExecuteNonInteractive has nothing left to do.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.UI.WPF.Services.Docking;


namespace Talrovel.Studio.UI.WPF.Commands
{
    [CommandRegistration( "ResetLayout" )]
    class ResetLayoutCommand : StudioCommand
    {
        readonly IDockingManager _DockingManager;

        public ResetLayoutCommand( IDockingManager dockingManager )
        {
            _DockingManager = dockingManager;
        }

        public override void ExecuteNonInteractive()
        {
            // Wir lösen den Reset schon über GetUserInput aus
        }

        public override bool GetUserInput()
        {
            // Runs as soon as input is requested; there is no confirmation step before the layout
            // is reset.
            _DockingManager.ResetLayout();

            return true;
        }
    }
}
