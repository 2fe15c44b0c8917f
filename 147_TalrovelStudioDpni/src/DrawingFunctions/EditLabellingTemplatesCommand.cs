/*
 * Registers the EditLabellingTemplates command. The labeling base command gets a delegate that
 * calls EditLabellingTemplates on the labeling functions and ignores every command argument it
 * receives.
 */
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("EditLabellingTemplates")]
    public class EditLabellingTemplatesCommand : LabelingFunctionCommand
    {
        public EditLabellingTemplatesCommand(DocumentContext context)
         : base(context, (ILabelingFunctions df, string[] args) => df.EditLabellingTemplates())
        {
        }
    }
}
