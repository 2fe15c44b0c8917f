/*
 * Registers "EditLevelgenerator" with Hidden set to true; the lambda passes args[1] unchecked to
 * EditLevelgenerator, so args needs at least two entries or the indexing throws.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("EditLevelgenerator", Hidden = true)]
    public class EditLevelgeneratorCommand : DrawingFunctionCommand
    {
        public EditLevelgeneratorCommand(DocumentContext context)
            : base(context, (df, args) => df.EditLevelgenerator(args[1]))
        {
        }
    }
}
