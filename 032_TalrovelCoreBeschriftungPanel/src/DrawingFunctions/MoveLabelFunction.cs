/*
 * Lets the user pick labels one after another and moves each with the smart-move strategy,
 * starting from the picked point. Every pick runs in its own CAD transaction, which is committed
 * on every path. The loop ends as soon as the user picks nothing or picks something that is not a
 * label. The function reports Cancel only if no label was moved at all.
 */
using Talrovel.Core.Beschriftung.Services.Entities;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.SmartFunctions.SmartMove;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Teigha.Geometry;

namespace Talrovel.Core.Beschriftung.Panel.DrawingFunctions
{
    public class MoveLabelFunction : DrawingFunction
    {
        public MoveLabelFunction(ICadEditor cadEditor) : base(cadEditor)
        {
            // Auto undo is turned off, leaving each pick's transaction as the unit of change.
            IgnoreAutoUndo = true;
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            // Each successful move sets the flag, so one moved label is enough for Success.
            bool mindestensEinmalBeschriftungVerschoben = false;
            while (MoveIt()) mindestensEinmalBeschriftungVerschoben = true;

            if (!mindestensEinmalBeschriftungVerschoben) return DrawingFunctionReturnValue.Cancel;
            return DrawingFunctionReturnValue.Success;
        }

        private bool MoveIt()
        {

        using (var transaction = new CadTransaction(Drawing))
          {
                var entityRepository = Drawing.GetEntityRepository();

                var pickResult = CadEditor.UserActions.StartPickBoxSelection(@"Was verschieben?");

                // A null pick ends the loop; the empty transaction is still committed before
                // returning.
                if (pickResult == null)
                {
                    transaction.CommitTransaction();
                    return false;
                }
                var cadEntity = entityRepository.GetEntity(pickResult.SelectedObject.Handle);
                var beschriftung = cadEntity as BeschriftungsEntity;
                if (beschriftung != null)
                {

                    // The picked point is copied into a Point3d and used as the move's start
                    // point.
                    var startPoint = new Point3d(pickResult.SelectedPoint.X, pickResult.SelectedPoint.Y, pickResult.SelectedPoint.Z);
                    SmartMoveStrategy smartMoveBauteilStrategy = new SmartMoveBauteilStrategy(CadEditor, true);
                    smartMoveBauteilStrategy.Execute(beschriftung, startPoint);

                    transaction.CommitTransaction();
                    return true;

                }
                // A picked object that is not a BeschriftungsEntity also ends the loop without
                // moving anything.
                transaction.CommitTransaction();
                return false;
                
            }

        }
    }
}
