/*
 * Defines the primary dormer entity, a serializable PrimaerDachBaseEntity whose GetBauteilTyp
 * returns null, so it reports no component type to callers.
 */
namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal
{
    using System;
    using System.Windows.Media.Media3D;

    using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
    using Talrovel.Studio.Heizlast.Entities.Normauslegung;

    using Teigha.Geometry;

    [Serializable]
    public class PrimaerGaubeEntity : PrimaerDachBaseEntity
    {
        #region Public Methods and Operators

        public override BauteilTyp? GetBauteilTyp()
        {
            return null;
        }

        #endregion
    }
}
