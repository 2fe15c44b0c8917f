/*
 * Door entity registered for CAD as InnentuerEntity with one layer name; it reports its component
 * type as BauteilTyp.IT.
 */
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using System;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [Serializable]
    [CadEntityRegistration("InnentuerEntity", "Innentür", new[] { "DEND_HL_IT" })]
    public class InnentuerEntity : TuerEntity
    {
        public override BauteilTyp? GetBauteilTyp()
        {
            return BauteilTyp.IT;
        }
    }
}
