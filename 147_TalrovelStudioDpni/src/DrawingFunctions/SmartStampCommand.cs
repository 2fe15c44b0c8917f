/*
 * Registers the "SmartStamp" command with a lambda that calls SmartStamp on df and ignores every
 * entry of args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("SmartStamp")]
    public class SmartStampCommand : DrawingFunctionCommand
    {
        public SmartStampCommand(DocumentContext context)
            : base(context, (df, args) => df.SmartStamp())
        {
        }
    }
}
