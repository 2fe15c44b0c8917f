/*
 * Registers the "StartLevelgenerator" command with a lambda that calls StartLevelgenerator on df
 * and takes no value from args.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("StartLevelgenerator")]
    public class StartLevelgeneratorCommand : DrawingFunctionCommand
    {
        public StartLevelgeneratorCommand(DocumentContext context)
            : base(context, (df, args) => df.StartLevelgenerator())
        {
        }
    }
}
