/*
 * Draws a riser entity as a block reference at a given insertion point, taking the referenced
 * block and the layer from a template block reference.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Entities
{
    public class StrangSymbol : CadSymbol<StrangEntity>
    {
        Point3d _insertionPoint;
        CadBlockReference _blockRef;

        public StrangSymbol()
        {
        }

        public StrangSymbol(CadBlockReference blockRef, Point3d insertionPoint, string StrangId)
        {
            _blockRef = blockRef;
            _insertionPoint = insertionPoint;
            // The number is written to the data entity when the symbol is constructed, before any
            // CAD object is created.
            DataEntity.StrangId = StrangId;
        }

        protected override CadGraphicObject CreateCadObject()
        {
            var blockRef = new CadBlockReference(_blockRef.ReferencedBlock, _insertionPoint, 1);
            blockRef.LayerID = _blockRef.LayerID;
            return blockRef;
        }

    }
}
