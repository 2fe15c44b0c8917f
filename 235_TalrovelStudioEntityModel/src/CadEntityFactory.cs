using System;
using Talrovel.Studio.CadApi.GraphicPrimitives;

namespace Talrovel.Studio.EntityModel
{
    public class CadEntityFactory
    {
        public CadEntityRepository EntityRepository { get; set; }

        public static string[] LinienSindRohrsegmenteLayers =
               new[] { "Gefäße", "Rohrnetz", "RohrnetzWeiss", "Rohre",
                                "ROHRNETZ-3D", "ROHRNETZ-3D_Beschriftung", "Heiz_Gefaesse", "Heiz_Rohre", "Heiz_Heizkoerper","HEI_Kanel", "Heizung", "HEIZUNG-3D" };

        public const string RohrsegmentEntityClassId = "RohrsegmentEntity";

        /// <summary>
        /// Erstellt eine CadEntity abhängig der entityClassId.
        /// Sollte ein CadObject übergeben werden, wird ermittelt, ob das Entitytyp in das Object umgewandelt Werden kann
        /// </summary>
        /// <param name="entityClassId"></param>
        /// <returns></returns>
        public CadEntity CreateEntity(string entityClassId)
        {
            if (entityClassId == null)
                return null;
            return null;
        }

        public CadEntity CreateEntity(CadGraphicObject cadObject)
        {
            return null;
        }

        public virtual Type GetEntityType(CadGraphicObject cadObject)
        {
            return null;
        }

        virtual public bool CanCreateEntity(string targetEntityClassId, CadGraphicObject fromCadObject)
        {
            return true;
        }

    }
}
