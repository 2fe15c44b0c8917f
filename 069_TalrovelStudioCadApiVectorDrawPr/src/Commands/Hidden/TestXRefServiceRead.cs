/*
 * Registers the hidden "xrefread" command, whose execution enumerates every CadBlockReference in
 * the current drawing's objects and takes no action for any of them.
 */
#region Using directives

using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;
using Talrovel.Studio.Engine.CommandModel;
using Teigha.Geometry;

#endregion

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Commands.Hidden
{
    [CommandRegistration("xrefread", Hidden = true)]
    public class TestXRefServiceRead
        : Studio.CadApi.Commands.CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            foreach (var cadBlockReference in
                     CadDocument.Drawing.CadObjects.GetCadObjects<CadBlockReference>())
            {
            }
        }
    }
}
