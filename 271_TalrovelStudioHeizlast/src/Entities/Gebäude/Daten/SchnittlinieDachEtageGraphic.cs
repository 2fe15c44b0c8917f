/*
 * Draws a straight CAD line between two points for a SchnittlinieDachEtageEntity and adds it to a
 * drawing on the entity's default layer.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Heizlast.Services.Erfassung;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Daten
{
    public class SchnittlinieDachEtageGraphic : CadSymbol<SchnittlinieDachEtageEntity>
    {
        #region private felder

        private Teigha.Geometry.Point3d[] _Points;

        #endregion

        #region Methoden

        public static SchnittlinieDachEtageGraphic Create(IDrawing cadDocument, Teigha.Geometry.Point3d[] points)
        {
            // _Points is set before CadObject is read below. CreateCadObject uses only its first
            // two entries, so at least two points are required.
            var entity = new SchnittlinieDachEtageGraphic { _Points = points };

            entity.CadObject.LayerID = entity.DataEntity.GetDefaultLayer();
            using (new IgnoreHeizlastDocumentChanges())
            {
                // Added inside an IgnoreHeizlastDocumentChanges scope, with false as the second
                // argument of AddToDrawing.
                entity.AddToDrawing(cadDocument, false);
            }

            return entity;
        }

        #endregion

        #region interne Methoden

        protected override CadGraphicObject CreateCadObject()
        {
            return new CadLine(_Points[0], _Points[1]);
        }

        #endregion
    }
}
