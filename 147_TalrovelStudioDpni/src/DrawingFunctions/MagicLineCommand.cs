/*
 * Registers the "MagicLine" command with a lambda that calls MagicLine on df and reads no value
 * from args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("MagicLine")]
    public class MagicLineCommand : DrawingFunctionCommand
    {
        public MagicLineCommand(DocumentContext context)
            : base(context, (df, args) => df.MagicLine())
        {
        }
    }
}
