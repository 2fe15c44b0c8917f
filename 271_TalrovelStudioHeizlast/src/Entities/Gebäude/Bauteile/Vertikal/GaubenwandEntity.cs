/*
 * Defines a wall entity registered under its own CAD name and layer, which reports the dormer-wall
 * component type to the calculation.
 */
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using System;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [Serializable]
    [CadEntityRegistration("GaubenwandEntity", "Gaubenwand", new[] { "DEND_HL_GW" })]
    public class GaubenwandEntity : WandEntity
    {
        #region Konstruktoren

        public GaubenwandEntity()
        {
        }

        #endregion

        #region öffentliche Methoden

        // Identifies this wall as a dormer wall (GW) for the calculation.
        public override BauteilTyp? GetBauteilTyp()
        {
            // The result is fixed and does not depend on the entity's Type value.
            return BauteilTyp.GW;
        }

        #endregion
    }
}
