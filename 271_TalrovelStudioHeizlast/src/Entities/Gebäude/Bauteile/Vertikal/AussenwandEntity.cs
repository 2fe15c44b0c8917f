/*
 * Registers a wall entity whose component type is fixed to AW, which BauteilTypExtensions places
 * in the Wand group.
 */
using System;
using Talrovel.Core.EntityModel.Enities;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [CadEntityRegistration("AussenwandEntity", "Aussenwand", "DEND_HL_AW")]
    [Serializable]
    public class AussenwandEntity : WandEntity
    {
        public override BauteilTyp? GetBauteilTyp()
        {
            return BauteilTyp.AW;
        }
    }
}
