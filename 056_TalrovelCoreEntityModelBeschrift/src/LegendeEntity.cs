/*
 * Defines the legend base entity, which reads its frame from the last polyline of its referenced
 * block, and a registered LegendeEntity subtype that adds no behavior of its own.
 */
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;

namespace Talrovel.Core.EntityModel.Beschriftung.Legende.Legende
{
    [CadEntityRegistration("LegendeBaseEntity", "LegendeBaseEntity")]
    public class LegendeBaseEntity : CadEntity {
        /// <summary>
        /// Returns the bounding box of the last CadPolyLine in the referenced block, transformed by
        /// the reference's matrix into drawing coordinates. The code requires the CAD object to be
        /// a block reference whose block holds at least one polyline.
        /// </summary>
        public BoundingBox GetRahmen()
        {
            var cadBlockReference = GetCadObject() as CadBlockReference;
                return cadBlockReference.ReferencedBlock.GraphicObjects.OfType<CadPolyLine>().Last().GetTransformedBoundingBox (cadBlockReference.Matrix);
            }
    }

    [CadEntityRegistration("Legende", "Zeichnungslegende")]
    public class LegendeEntity : LegendeBaseEntity {

    }
}
