/*
 * Registers the command name ResetLabelling for ResetLabelsCommand. The delegate given to the
 * labeling base command calls ResetLabels and ignores the command arguments.
 */
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("ResetLabelling")]
    public class ResetLabelsCommand : LabelingFunctionCommand
    {
        public ResetLabelsCommand(DocumentContext context)
         : base(context, (ILabelingFunctions df, string[] args) => df.ResetLabels())
        {
        }
    }
}
