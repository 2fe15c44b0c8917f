/*
 * Registered as "ConfigureDrawingValidation", this command only opens
 * ValidationOptionsEditorDialog through its ShowDialogCommand base and adds no behaviour of its
 * own.
 */
using Talrovel.Core.CadApi.DrawingValidation;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.UI.WPF.Commands.Hidden;
using Talrovel.Studio.Hydraulic.Cad.Dialogs;
using Talrovel.Studio.Hydraulic.Cad.ViewModels;
using Talrovel.Studio.Hydraulic.Cad.Services.DrawingValidation;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("ConfigureDrawingValidation")]
    public class ConfigureValidationRulesCommand : ShowDialogCommand<ValidationOptionsEditorDialog>
    {
        public ConfigureValidationRulesCommand() : base()
        {
        }
    }
}
