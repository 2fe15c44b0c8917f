/*
 * Registers "SmartMove"; with args of length one the lambda passes null, otherwise every entry
 * after args[0] as a new array, so {a, b, c} gives {b, c}.
 */
using System.Linq;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("SmartMove")]
    public class SmartMoveCommand : DrawingFunctionCommand
    {
        public SmartMoveCommand(DocumentContext context)
            : base(context, (df, args) => df.SmartMove(args.Length < 2 ? null : args.Skip(1).ToArray()))
        {
        }
    }
}
