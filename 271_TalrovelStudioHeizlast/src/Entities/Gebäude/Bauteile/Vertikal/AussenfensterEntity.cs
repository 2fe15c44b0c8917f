/*
 * Registers a window entity whose component type is fixed to AF, which BauteilTypExtensions places
 * in the Fenster group.
 */
using System;
using Talrovel.Core.EntityModel.Enities;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [CadEntityRegistration("AussenfensterEntity", "Außenfenster", "DEND_HL_AF")]
    [Serializable]
    public class AussenfensterEntity : FensterEntity
    {
        public override BauteilTyp? GetBauteilTyp()
        {
            return BauteilTyp.AF;
        }
    }
}
