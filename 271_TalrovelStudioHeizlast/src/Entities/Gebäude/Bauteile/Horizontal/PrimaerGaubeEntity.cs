/*
 * Registers the primary dormer ("Primärgaube", layer key "DEND_HL_PRGA") with type
 * BauteilTyp.PRGA. All behaviour comes from PrimaerDachBaseEntity.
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
    [CadEntityRegistration("PrimaerGaubeEntity", "Primärgaube", "DEND_HL_PRGA")]
    public class PrimaerGaubeEntity : PrimaerDachBaseEntity
    {
        public override BauteilTyp? GetBauteilTyp()
        {
            return BauteilTyp.PRGA;
        }
    }
}
