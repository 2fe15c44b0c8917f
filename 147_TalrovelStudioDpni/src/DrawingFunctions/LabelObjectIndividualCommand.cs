/*
 * Registers the LabelObjectIndividual command. Its delegate calls LabelObjectIndividual on the
 * labeling functions with a null argument, so no command argument ever reaches that call.
 */
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("LabelObjectIndividual")]
    public class LabelObjectIndividualCommand : LabelingFunctionCommand
    {
        public LabelObjectIndividualCommand(DocumentContext context)
         : base(context, (ILabelingFunctions df, string[] args) => df.LabelObjectIndividual(null))
        {
        }
    }
}
