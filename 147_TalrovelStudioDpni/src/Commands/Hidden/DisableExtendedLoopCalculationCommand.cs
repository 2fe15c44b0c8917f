/*
 * A hidden command that sets ExtendedRingBerechnungsService.SolveRootNotFoundProblem to false. The
 * value is set through the type, so it applies to every later use of that service.
 */
using Talrovel.Common.ExtendedRingleitung;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.Commands;

namespace Talrovel.Studio.Dpni.Commands.Hidden
{
    [CommandRegistration("DisableExtendedLoopCalculation", Hidden = true)]
    class DisableExtendedLoopCalculationCommand : HaustechnikCommand
    {
        public override void ExecuteNonInteractive()
        {
            ExtendedRingBerechnungsService.SolveRootNotFoundProblem = false;
        }
    }
}
