/*
 * Registers the primary roof ("Primärdach", layer key "DEND_HL_PRDA") with type BauteilTyp.PRDA.
 * All behaviour comes from PrimaerDachBaseEntity.
 */
using System;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Enities.MarkerEntities;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.CadApi.GraphicPrimitives;
using System.Windows.Media.Media3D;
using Talrovel.Common.Exceptions;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal
{
    [Serializable]
    [CadEntityRegistration("PrimaerDachEntity", "Primärdach", "DEND_HL_PRDA")]
    public class PrimaerDachEntity : PrimaerDachBaseEntity
    {
        public override BauteilTyp? GetBauteilTyp()
        {
            return BauteilTyp.PRDA;
        }
    }
}
