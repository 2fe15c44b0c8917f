/*
 * Validates accessory rule files. The base class lets the user pick the files,
 * ExecuteNonInteractive runs ValidateZubehörRegeln on each chosen file name and concatenates the
 * messages, and the base class's ShowResults reports them.
 */
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.InternalTools.DataValidation;
using System.Linq;

namespace Talrovel.Studio.InternalTools.Commands.Hidden;

[CommandRegistration("ValidateAccessoriesRules")]
public class ValidateAccessoriesRulesCommand : ValidateFilesCommand
{
    private readonly ZubehörValidationService _zubehörValidationService;

    public ValidateAccessoriesRulesCommand(ZubehörValidationService zubehörValidationService, ITalrovelFileDialog talrovelFileSaveDialog, ITalrovelFileDialog talrovelFileOpenDialog)
        : base(talrovelFileSaveDialog, talrovelFileOpenDialog)
    {
        _zubehörValidationService = zubehörValidationService;
    }

    public override void ExecuteNonInteractive()
    {
        // ToArray evaluates all files now, during execution, instead of later when ShowResults
        // enumerates Messages.
        Messages = TalrovelFileOpenDialog.FileNames.SelectMany(f => _zubehörValidationService.ValidateZubehörRegeln(f)).ToArray();
    }
}
