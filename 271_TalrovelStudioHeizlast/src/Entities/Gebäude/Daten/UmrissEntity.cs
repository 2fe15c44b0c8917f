/*
 * Registers the outline as a horizontal component of type UM; UM is in no group of
 * BauteilTypExtensions, so GetBauteilTypGruppe returns the group enum's default.
 */
using System;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Daten
{
    [CadEntityRegistration("UmrissEntity", "Umriss", "DEND_HL_KONSTR")]
    [Serializable]
    public class UmrissEntity : HorizontalesBauteilEntity
    {
        public override BauteilTyp? GetBauteilTyp()
        {
            return BauteilTyp.UM;
        }
    }
}
