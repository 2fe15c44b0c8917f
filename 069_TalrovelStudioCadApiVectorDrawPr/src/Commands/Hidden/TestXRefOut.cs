/*
 * Registers the hidden "xrefout" command, whose execution enumerates the current drawing's
 * external references and takes no action for any entry.
 */
#region Using directives

using Talrovel.Core.CadApi;
using Talrovel.Studio.Engine.CommandModel;

#endregion

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Commands.Hidden
{
    [CommandRegistration("xrefout", Hidden = true)]
    public class TestXRefOut
        : Studio.CadApi.Commands.CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            foreach (var cadXref in CadDocument.Drawing.CadXrefs)
            {
            }
        }
    }
}
