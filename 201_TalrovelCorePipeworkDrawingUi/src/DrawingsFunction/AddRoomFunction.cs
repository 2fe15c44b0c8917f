/*
 * Asks for two opposite corners and builds an RbzRoomSymbol from the resulting bounding box, with
 * default data. It adds the symbol to the drawing and selects the new room; an abandoned frame
 * returns Cancel.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Rbz.RaumErfassung.RbzEntity;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class AddRoomFunction : DrawingFunction
    {
        public AddRoomFunction(ICadEditor cadEditor) : base(cadEditor)
        {
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            var space = CadEditor.Drawing.DrawingInfo.DrawingScale;

            BoundingBox boundingBox;
            boundingBox = CadEditor.UserActions.StartFrameCreation("Raum Eckpunkt1 ?", "Raum Eckpunkt2 ?");

            if (boundingBox == null)
                return DrawingFunctionReturnValue.Cancel;
            var rbzRoom = new RbzRoomSymbol(boundingBox);
            rbzRoom.DataEntity.SetDefaults();
            rbzRoom.AddToDrawing(Drawing);
            // The handle is read after AddToDrawing and becomes the editor's only selection.
            CadEditor.SetSelectedHandles(new[] { rbzRoom.DataEntity.Handle });

            return DrawingFunctionReturnValue.Success;
        }
    }
}
