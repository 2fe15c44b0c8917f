/*
 * Defines the primary roof entity, a serializable subclass of PrimaerDachBaseEntity.
 */
namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal
{
    using System;
    using System.Windows.Media.Media3D;

    using Talrovel.Studio.CadApi.Extensions;
    using Talrovel.Studio.CadApi.GraphicPrimitives;
    using Talrovel.Studio.CadApi.Threed;
    using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
    using Talrovel.Studio.Heizlast.Entities.Normauslegung;

    using Teigha.Geometry;

    [Serializable]
    public class PrimaerDachEntity : PrimaerDachBaseEntity
    {
        #region Public Methods and Operators

        /// <summary>
        /// Returns null for the nullable BauteilTyp, so callers get no component type and must
        /// check HasValue before using it.
        /// </summary>
        public override BauteilTyp? GetBauteilTyp()
        {
            return null;
        }

        #endregion
    }
}
