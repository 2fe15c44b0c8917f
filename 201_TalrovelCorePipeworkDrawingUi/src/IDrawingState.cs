/*
 * Exposes the drawing's active Gewerk, which may be absent, and its active logical layer.
 */
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;

namespace Talrovel.Core.Pipework.Drawing.Ui
{
    public interface IDrawingState
    {
        #region properties
        GewerkId? ActiveGewerk { get; }
        LogicalLayer ActiveLayer { get; }
        #endregion
    }
}
