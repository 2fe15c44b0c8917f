/*
 * All work happens at input time. GetUserInput calls ArrayPolar on the document's CadCommands and
 * returns true whatever happens there, while ExecuteNonInteractive stays empty, so a
 * non-interactive pass does nothing.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Ändern 
{
    /// <summary>
    /// Erstellt ein kreisförmiges Array (Drehanordnung) der ausgewählten Objekte.
    /// </summary>
    [CommandRegistration("_ArrayPolar")]
    public class ArrayPolarCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {

        }

        public override bool GetUserInput()
        {
            CadDocument.CadCommands.ArrayPolar();
            return true;
        }
    }
}
