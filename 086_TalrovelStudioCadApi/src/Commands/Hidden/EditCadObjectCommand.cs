/*
 * Lets the user pick one object and passes it to the injected IEditor. All work happens in
 * GetUserInput, and ExecuteNonInteractive is empty.
 */
using Talrovel.Common.UiServices;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.Hidden
{
    /// <summary>
    /// Editiert ein CadObject
    /// </summary>
    [CommandRegistration("EditCadObject", Hidden = true)]
    public class EditCadObjectCommand : CadApiCommand
    {
        private readonly IEditor _editor;
        public EditCadObjectCommand(IEditor editor)
        {
            _editor = editor;
        }

        public override void ExecuteNonInteractive()
        {
        }

        public override bool GetUserInput()
        {
            var result = CadDocument.UserActions.StartPickBoxSelection("Bauteil markieren:");
            if (result==null)
                return false;
            // A null result from Edit counts as false, just as a cancelled pick above does.
            return _editor.Edit(result.SelectedObject) ?? false;
        }
    }
}
