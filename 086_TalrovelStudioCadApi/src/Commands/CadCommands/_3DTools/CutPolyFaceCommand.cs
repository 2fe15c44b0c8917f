/*
 * Does its work in GetUserInput, which calls CadCommands.CutPolyFace on the concrete CadDocument
 * and returns true, so ExecuteNonInteractive stays empty.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands._3DTools;
[CommandRegistration("_cut")]
public class CutPolyFaceCommand : CadApiCommand
{
    public override void ExecuteNonInteractive()
    {
    }

    public override bool GetUserInput()
    {
        ((CadDocument)CadDocument).CadCommands.CutPolyFace();
        return true;
    }
}
