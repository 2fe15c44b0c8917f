/*
 * Command registered as ValidateSetRules. It runs the product set validation over each file chosen
 * in the open dialog and stores the combined messages in the base class's Messages.
 */
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.InternalTools.Commands.Hidden;
using System.Linq;

namespace Talrovel.Studio.InternalTools.Validation
{
    [CommandRegistration("ValidateSetRules")]
    public class ValidateSetRulesCommand : ValidateFilesCommand
    {
        private readonly ProduktSetValidationService _produktSetValidationService;

        public ValidateSetRulesCommand(ProduktSetValidationService produktSetValidationService, ITalrovelFileDialog talrovelFileSaveDialog, ITalrovelFileDialog talrovelFileOpenDialog)
            : base(talrovelFileSaveDialog, talrovelFileOpenDialog)
        {
            _produktSetValidationService = produktSetValidationService;
        }

        public override void ExecuteNonInteractive()
        {
            // SelectMany joins each file's messages in dialog order, each block headed by its file
            // name. ToArray runs every validation now rather than when Messages is read.
            Messages = TalrovelFileOpenDialog.FileNames.SelectMany(f => _produktSetValidationService.ValidateSetRegeln(f)).ToArray();
        }
    }
}
