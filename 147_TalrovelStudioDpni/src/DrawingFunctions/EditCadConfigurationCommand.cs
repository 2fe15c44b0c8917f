/*
 * Registers the "EditCadConfiguration" command, whose lambda calls EditCadConfiguration on df and
 * never reads args of any length.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("EditCadConfiguration")]
    public class EditCadConfigurationCommand : DrawingFunctionCommand
    {
        public EditCadConfigurationCommand(DocumentContext context)
            : base(context, (df, args) => df.EditCadConfiguration())
        {
        }
    }
}
