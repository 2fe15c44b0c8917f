using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.SmartMoveEntityCmd
{
    /// <summary>
    ///     Die SmartMoveStrategy ist für das Verschieben von CAD-Objekten zuständig.
    ///     Für jedes zu bewegende CAD-Objekt kann eine eigene SmartMoveStrategy implementiert werden.
    /// </summary>
    public abstract class SmartMoveStrategy
    {
        protected readonly IExtendedCadEditor CadEditor;

        protected SmartMoveStrategy(IExtendedCadEditor cadEditor)
        {
            CadEditor = cadEditor;
        }

        public virtual bool Execute(CadGraphicObject selectedCadObject, Point3d? selectedPoint)
        {
            return false;
        }

        public virtual bool Execute(CadEntity cadEntity, Point3d? selectedPoint)
        {
            return false;
        }
    }
}
