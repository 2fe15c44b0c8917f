using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.SmartFunctions.SmartMove
{
    /// <summary>
    /// Base for move strategies; subclasses override only the Execute overload that fits the kind
    /// of object they handle.
    /// </summary>
    public abstract class SmartMoveStrategy
    {
        protected readonly ICadEditor CadEditor;

        protected SmartMoveStrategy(ICadEditor cadEditor)
        {
            CadEditor = cadEditor;
        }

        /// <returns>
        /// True wenn das Verschieben erfolgreich war (und anderenfalls false)
        /// </returns>
        public virtual bool Execute(CadGraphicObject selectedCadObject, Point3d? selectedPoint)
        {
            // The default means "not handled", so calling an overload a subclass does not override
            // reports failure instead of throwing.
            return false;
        }

        /// <returns>
        /// True wenn das Verschieben erfolgreich war (und anderenfalls false)
        /// </returns>
        public virtual bool Execute(CadEntity cadEntity, Point3d? selectedPoint)
        {
            return false;
        }
    }
}
