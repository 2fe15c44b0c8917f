/*
 * Registers the "MagicTrim" command; its lambda calls MagicTrim on df and takes nothing from args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("MagicTrim")]
    public class MagicTrimCommand : DrawingFunctionCommand
    {
        public MagicTrimCommand(DocumentContext context)
            : base(context, (df, args) => df.MagicTrim())
        {
        }
    }
}
