/*
 * Registers the PolylineToMesh command, which hands the view model's document to the VectorDraw
 * mesh conversion action and reports the input step as successful.
 */
using VectorDraw.Professional.ActionUtilities;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.PelneFen.Commands.Werkzeuge
{
    [CommandRegistration("PolylineToMesh", CommandAdapterType = typeof(IsPelneFenActive))]
    public class PolylineToMeshCommand : PelneFenCommand
    {
        public override bool GetUserInput()
        {
            vdCommandAction.PlineToMeshEx(PelneFenViewModel.Document);
            return true;
        }
    }
}
