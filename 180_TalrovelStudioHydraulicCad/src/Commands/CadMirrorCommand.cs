/*
 * Runs MirrorObject by calling Mirror on the document, which must be a CadDocument or the cast
 * throws.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.Engine.CommandModel;



namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("MirrorObject")]
    class CadMirrorCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            ((CadDocument)CadDocument).Mirror();
        }
    }
}
