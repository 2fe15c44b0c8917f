/*
 * A position marker whose SetMarkerposition and DrawMarker do nothing; its working method is
 * MoveEntity. MoveEntity builds a selection set from the related entity's block table record name,
 * takes the first object, and runs an interactive move with the right mouse button. If a non-null
 * id different from the original comes back, it calls catchRelations with the old object's handle
 * and the active database, and then erases the old object.
 */
using System.Linq;
using Talrovel.Studio.CadApi.DocumentHandling;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using System.Windows.Input;
using System.Windows;


namespace Talrovel.Studio.EntityModel.Entities.MarkerEntities
{
    [CadEntityRegistrationAttribute("CheckedMarker", "<CheckedMarker>")]
    public class CheckedMarkerEntity : PositionMarkerEntity
    {

        public void SetMarkerposition(CadEntity relatedEntity)
        {

        }

        protected override void DrawMarker(CadEntity relatedEntity)
        {

        }

        public void MoveEntity(CadEntity relatedEntity)
        {
            var editorController = Document.CadApplication.EditorController;

            ObjectId selectedObjectId = editorController.CreateSelectionSet(this.RelatedEntity.BlockTableRecordName).FirstOrDefault();

            var newObjId = editorController.MoveEntity(selectedObjectId, MouseButton.Right, null);

            // catchRelations is called while the old object still exists; only afterwards is the
            // old object opened for write and erased.
            if (!newObjId.IsNull && selectedObjectId != newObjId)
            {
                catchRelations(selectedObjectId.Handle.Value, this.Document.ActiveDatabase);
                selectedObjectId.GetObject(OpenMode.ForWrite).Erase();
            }

        }
    }
}
