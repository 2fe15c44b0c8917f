/*
 * Resets the VectorDraw view-to-world matrix to identity in place; for any other kind of CAD
 * document the command does nothing.
 */
using Talrovel.Studio.EntityModel.Commands;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    using Studio.Engine.CommandModel;
    using Studio.CadApi.VectorDrawProvider.DocumentHandling;

    [CommandRegistration("ResetViewMatrix", Hidden = true)]
    public class ResetViewMatrixCommand : CadEntityCommand
    {
        public override void ExecuteNonInteractive()
        {
            var drawing = CadDocument as VectorDrawDocument;
            if (drawing == null) return;
            var doc = drawing.vdDocument;
            doc.View2WorldMatrix.IdentityMatrix();
        }

    }
}
