/*
 * Registers the DeleteLabel command. Its delegate for the labeling base command calls DeleteLabel
 * on the labeling functions and passes on none of the command arguments.
 */
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("DeleteLabel")]
    public class DeleteLabelCommand : LabelingFunctionCommand
    {
        public DeleteLabelCommand(DocumentContext context)
         : base(context, (ILabelingFunctions df, string[] args) => df.DeleteLabel())
        {
        }
    }
}
