/*
 * Runs CopyObject by calling MultipleCopy on the document, which must be a CadDocument or the cast
 * throws.
 */
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.DocumentHandling;




namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("CopyObject")]
    class CadCopyCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            ((CadDocument)CadDocument).MultipleCopy();
        }
    }
}
