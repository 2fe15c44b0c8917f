/*
 * Hidden command registered as Teste3DViewer that is always executable and does nothing when
 * executed.
 */
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Heizlast.Commands.Hidden
{
    [CommandRegistration("Teste3DViewer", Hidden = true)]
    class Teste3DViewerCommand : StudioCommand
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }
        public override void ExecuteNonInteractive()
        {
        }
    }
}
