using System;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;

namespace Talrovel.Core.EntityModel
{
    /// <summary>
    /// Decides which registered entity type a drawing object stands for, by the object type stored in its
    /// XData, and creates the entity from it. CadEntityRepository holds one and hands itself in.
    /// </summary>
    public class CadEntityFactory
    {
        public static string[] LinienSindRohrsegmenteLayers =
            { "Gefäße", "Rohrnetz", "RohrnetzWeiss", "Rohre", "ROHRNETZ-3D", "ROHRNETZ-3D_Beschriftung",
              "Heiz_Gefaesse", "Heiz_Rohre", "Heiz_Heizkoerper", "HEI_Kanel", "Heizung", "HEIZUNG-3D" };

        public const string RohrsegmentEntityClassId = "RohrsegmentEntity";

        public CadEntityRepository EntityRepository { get; set; }

        /// <summary>
        /// Null when the object carries no registered object type.
        /// </summary>
        public CadEntity CreateEntity(CadGraphicObject cadObject)
        {
            var entityType = cadObject == null ? null : GetEntityType(cadObject);
            if (entityType == null)
                return null;

            var entity = CadEntity.Deserialize(entityType, cadObject, EntityRepository.Drawing);
            entity._Handle = cadObject.Handle;
            entity.Drawing = EntityRepository.Drawing;
            return entity;
        }

        public virtual Type GetEntityType(CadGraphicObject cadObject)
        {
            var objectType = cadObject.XData?.ObjectType;
            if (string.IsNullOrEmpty(objectType))
                return null;

            return EntityRepository.GetEntityRegistration(objectType)?.EntityType;
        }

        public virtual bool CanCreateEntity(string targetEntityClassId, CadGraphicObject fromCadObject)
        {
            return fromCadObject.XData?.ObjectType == targetEntityClassId;
        }

        /// <summary>
        /// A new entity of the type registered under this class id, for the repository's drawing; null if none is
        /// registered.
        /// </summary>
        public CadEntity CreateEntity(string entityClassId)
        {
            var entityType = EntityRepository.GetEntityRegistration(entityClassId)?.EntityType;
            if (entityType == null)
                return null;

            var entity = (CadEntity)Activator.CreateInstance(entityType);
            entity.Drawing = EntityRepository.Drawing;
            return entity;
        }
    }
}
