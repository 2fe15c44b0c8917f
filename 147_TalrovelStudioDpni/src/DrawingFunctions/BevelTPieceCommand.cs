/*
 * Registers the "BevelTPiece" command and gives the base class a lambda that calls BevelTPiece on
 * df, never reading args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("BevelTPiece")]
    public class BevelTPieceCommand : DrawingFunctionCommand
    {
        public BevelTPieceCommand(DocumentContext context)
            : base(context, (df, args) => df.BevelTPiece())
        {
        }
    }
}
