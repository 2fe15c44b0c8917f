/*
 * Registers a hidden command named AddMText2. It hands the labeling base command a delegate that
 * calls AddMText on the labeling functions and ignores the command arguments.
 */
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("AddMText2", Hidden = true)]
    public class AddMText2Command : LabelingFunctionCommand
    {
        public AddMText2Command(DocumentContext context)
         : base(context, (ILabelingFunctions df, string[] args) => df.AddMText())
        {
        }
    }
}
