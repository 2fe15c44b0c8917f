/*
 * Validates the data through DataValidator. Validate starts the progress indicator under the name
 * ValidateDerivat, with the total taken from GetAnzahlTests(1), then runs ValidateData with false
 * and UpdateProgress as the callback and returns its messages to the base command.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices.LogBox;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.InternalTools.DataValidation;

namespace Talrovel.Studio.InternalTools.Commands;

[CommandRegistration("ValidateDerivat")]
internal class ValidateDerivatCommand : ValidateDataBaseCommand
{
    private readonly DataValidator _dataValidator;

    public ValidateDerivatCommand(ILogBox logBox, IApplicationFolders applicationFolders, DataValidator dataValidator)
        : base(logBox, applicationFolders)
    {
        _dataValidator = dataValidator;
    }

    protected override DataValidator.DataValidatorMessage[] Validate()
    {
        ProgressIndicator.StartWork("ValidateDerivat", GetAnzahlTests(1));
        return _dataValidator.ValidateData(false, UpdateProgress);
    }
}
