/*
 * Aligns the user coordinate system to a line the user picks: TryGetUserInput asks for a start
 * point and then a second point connected to it, and ExecuteInternal passes the resulting segment
 * to the editor's UCS alignment. Cancelling either prompt returns Cancel and leaves the UCS
 * unchanged.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class AlignUserCoordinateSystemFunction : DrawingFunction
    {
        public AlignUserCoordinateSystemFunction(ICadEditor cadEditor) : base(cadEditor)
        {
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            var cadLine = TryGetUserInput();
            if (cadLine == null)
            {
                return DrawingFunctionReturnValue.Cancel;
            }

            var startPoint = cadLine.StartPoint;
            var endPoint = cadLine.EndPoint;

            CadEditor.AlignUcs(cadLine.LineSegment3d);

            return DrawingFunctionReturnValue.Success;
        }

        private CadLine? TryGetUserInput()
        {
            var startPoint = CadEditor.UserActions.StartOnePointSelection("Startpunkt?");
            if (startPoint == null)
            {
                return null;
            }

            return CadEditor.UserActions.StartTwoConnectedPointSelection("Endpunkt?", "0", startPoint);
        }
    }
}
