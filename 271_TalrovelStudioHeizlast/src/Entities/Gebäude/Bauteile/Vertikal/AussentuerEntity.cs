/*
 * Registers a door entity whose component type is fixed to AT, which BauteilTypExtensions places
 * in the Tuer group.
 */
using System;
using Talrovel.Core.EntityModel.Enities;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [CadEntityRegistration("AussentuerEntity", "Außentür", "DEND_HL_AT")]
    [Serializable]
    public class AussentuerEntity : TuerEntity
    {
        public override BauteilTyp? GetBauteilTyp()
        {
            return BauteilTyp.AT;
        }
    }
}
