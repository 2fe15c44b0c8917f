/*
 * A wall entity, registered as a wall opening or virtual wall, that differs from WandEntity only
 * in reporting the building-part type WD.
 */
namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    using Talrovel.Core.EntityModel.Enities;
    using System;

    [Serializable]
    [CadEntityRegistration("VirtuelleWandEntity", "Wanddurchbruch/Virtuelle Wand", "DEND_HL_WD")]
    public class VirtuelleWandEntity : WandEntity
    {
        public override BauteilTyp? GetBauteilTyp()
        {
            return BauteilTyp.WD;
        }
    }
}
