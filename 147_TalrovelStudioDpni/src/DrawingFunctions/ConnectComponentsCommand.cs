/*
 * Registers the "ConnectComponent" command, whose lambda passes optional component handles to
 * ConnectComponents on df.
 */
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.Pipework.Drawing.Ui.Converters;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    [CommandRegistration("ConnectComponent")]
    public class ConnectComponentsCommand : DrawingFunctionCommand
    {
        /// <summary>
        /// With args of length one the lambda passes null; with two or more it converts only
        /// args[1] through Converter.HandlesFromString.
        /// </summary>
        public ConnectComponentsCommand(DocumentContext context)
            : base(context, (df, args) => df.ConnectComponents(args.Length < 2 ? null : Converter.HandlesFromString(args[1])))
        {
        }
    }
}
