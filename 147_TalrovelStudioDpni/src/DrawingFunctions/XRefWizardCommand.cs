/*
 * Registers the "XRefWizard" command with a lambda that calls XRefWizard on df and never reads
 * args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("XRefWizard")]
    public class XRefWizardCommand : DrawingFunctionCommand
    {
        public XRefWizardCommand(DocumentContext context)
            : base(context, (df, args) => df.XRefWizard())
        {
        }
    }
}
