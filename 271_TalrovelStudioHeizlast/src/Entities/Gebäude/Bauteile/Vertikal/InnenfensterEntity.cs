/*
 * Window entity registered for CAD as InnenfensterEntity with one layer name; it reports its
 * component type as BauteilTyp.IF.
 */
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using System;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [Serializable]
    [CadEntityRegistration("InnenfensterEntity", "Innenfenster", new[] { "DEND_HL_IF" })]
    public class InnenfensterEntity : FensterEntity
    {
        public override BauteilTyp? GetBauteilTyp()
        {
            return BauteilTyp.IF;
        }
    }
}
