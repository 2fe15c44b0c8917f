/*
 * Inserts a DWG file chosen by the user as a block and then explodes it into separate entities.
 * GetUserInput opens the file prompt in the default block directory, and an empty or cancelled
 * choice ends the command.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("InsertWorldBlock")]
    public class InsertWorldBlockCommand : CadApiCommand
    {
        private string _fileName;

        public override void ExecuteNonInteractive()
        {
            var cadBlockReference = CadDocument.UserActions.InsertBlockFromFile(_fileName, false);
            bool success = CadDocument.Drawing.ExplodeHandle(cadBlockReference, true);
            // If exploding fails, the block stays in the drawing and the user is told to run
            // Explode manually.
            if (!success)
                throw new InvalidUserOperationException($"Der eingefügte Block {_fileName} konnte nicht aufgelöst werden. Bitte lösen Sie ihn mit dem Befehl 'Explode' auf!", false);
        }

        public override bool GetUserInput()
        {
            _fileName = CadDocument.UserActions.GetDwgFileNameFromUser("Block auswählen", CadApplication.DefaultBlockDirectory);

            return !string.IsNullOrEmpty(_fileName);
        }
    }
}
