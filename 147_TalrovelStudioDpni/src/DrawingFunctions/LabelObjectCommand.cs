/*
 * Registers the LabelObject command. Its delegate calls LabelObject on the labeling functions with
 * a null argument, so no command argument ever reaches that call.
 */
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("LabelObject")]
    public class LabelObjectCommand : LabelingFunctionCommand
    {
        public LabelObjectCommand(DocumentContext context)
         : base(context, (ILabelingFunctions df, string[] args) => df.LabelObject(null))
        {
        }
    }
}
