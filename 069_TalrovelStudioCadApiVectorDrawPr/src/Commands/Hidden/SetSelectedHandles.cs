/*
 * A hidden command that asks the user for the two opposite corners of a crossing box and passes
 * the handles it returns to CadDocument.SetSelectedHandles. GetUserInput always returns true, so
 * the command goes on even when the box caught nothing.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;

using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Commands;

using VectorDraw.Professional.vdObjects;
using VDPrimaries = VectorDraw.Professional.vdPrimaries;
using VDFigures = VectorDraw.Professional.vdFigures;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Commands.Hidden
{
    [CommandRegistration("SetSelectedHandles", Hidden = true)]
    public class SetSelectedHandles : CadApiCommand
    {
        public override bool GetUserInput()
        {
            var handleCollection = CadDocument.UserActions.StartCrossingBoxSelection("Bereich erster Punkt:", "Bereich gegenüberliegender Punkt:");
            CadDocument.SetSelectedHandles(handleCollection);
            return true;
        }
    }
}
