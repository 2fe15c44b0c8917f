/*
 * Registers the CreateLegend command. Its delegate, given to the labeling base command, calls
 * CreateLegend on the labeling functions and does not read the command arguments.
 */
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("CreateLegend")]
    public class CreateLegendCommand : LabelingFunctionCommand
    {
        public CreateLegendCommand(DocumentContext context)
         : base(context, (ILabelingFunctions df, string[] args) => df.CreateLegend())
        {
        }
    }
}
