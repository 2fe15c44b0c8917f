/*
 * Registers a hidden command named EditLabelingOfObject. The labeling base command receives a
 * delegate that calls EditLabelingOfObject on the labeling functions and disregards the command
 * arguments.
 */
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("EditLabelingOfObject", Hidden = true)]
    public class EditLabelingOfObjectCommand : LabelingFunctionCommand
    {
        public EditLabelingOfObjectCommand(DocumentContext context)
         : base(context, (ILabelingFunctions df, string[] args) => df.EditLabelingOfObject())
        {
        }
    }
}
