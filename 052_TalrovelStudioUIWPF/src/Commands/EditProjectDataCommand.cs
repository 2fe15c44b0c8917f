/*
 * Command for Project targets that shows the injected IProjektDeckblattEditor from GetUserInput
 * and returns its result; ExecuteNonInteractive is empty, so every effect, saving included, comes
 * from the editor.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Core.Printing.Contracts;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.UI.WPF.Commands
{
    [CommandRegistration("EditProjectData", new[] { typeof(Project) })]
    public class EditProjectDataCommand : StudioCommand
    {
        private readonly IProjektDeckblattEditor _projektDeckblattEditor;

        public EditProjectDataCommand(IProjektDeckblattEditor projektDeckblattEditor)
        {
            _projektDeckblattEditor = projektDeckblattEditor;
        }

        public override void ExecuteNonInteractive()
        {
        }

        public override bool GetUserInput()
        {
            // Passes true for the editor's canEditPostleitzahl flag.
            return _projektDeckblattEditor.Show(true);
        }
    }
}
