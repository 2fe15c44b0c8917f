/*
 * Entity factory that also classifies plain lines on the layers in LinienSindRohrsegmenteLayers as
 * Rohrsegment entities when no other type applies.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using System;
using System.Linq;

namespace Talrovel.Core.EntityModel
{
    public class RohrnetzEntityFactory : CadEntityFactory
    {
        public override Type GetEntityType(CadGraphicObject cadObject)
        {
            var type = base.GetEntityType(cadObject);
            // The Rohrsegment fallback applies only when the base factory finds no type.
            if (type == null && IsRohrsegmentEntity(cadObject))
            {
                return EntityRepository.GetEntityRegistration(RohrsegmentEntityClassId).EntityType;
            }

            return type;
        }

        public override bool CanCreateEntity(string targetEntityClassId, CadGraphicObject fromCadObject)
        {
            var objectType = fromCadObject.XData.ObjectType;
            // Because && binds tighter than ||, an object with empty XData qualifies only for the
            // Rohrsegment class id, and only if it is a line on such a layer.
            return objectType == targetEntityClassId
                   || String.IsNullOrEmpty(objectType) && targetEntityClassId == EntityRepository.GetEntityRegistration(RohrsegmentEntityClassId).EntityClassId && IsRohrsegmentEntity(fromCadObject);
        }

        private bool IsRohrsegmentEntity(CadGraphicObject cadObject)
        {
            return cadObject is CadLine && LinienSindRohrsegmenteLayers.Contains(cadObject.LayerID);
        }
    }
}
