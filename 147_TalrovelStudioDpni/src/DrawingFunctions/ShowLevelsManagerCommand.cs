/*
 * Registers the "ShowLevelsManager" command; its lambda calls ShowLevelsManager on df and passes
 * nothing from args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("ShowLevelsManager")]
    public class ShowLevelsManagerCommand : DrawingFunctionCommand
    {
        public ShowLevelsManagerCommand(DocumentContext context)
            : base(context, (df, args) => df.ShowLevelsManager())
        {
        }
    }
}
