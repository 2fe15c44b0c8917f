using System.Collections.Generic;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.CadApi.Repositories
{
    /// <summary>
    /// Provides access to the layers used in the CAD editor.
    /// </summary>
    public interface ILayerRepository : IEnumerable<ICadLayer>
    {
        /// <summary>
        /// Der aktuell aktive Layer.
        /// </summary>
        ICadLayer ActiveLayer { get; set; }

        /// <summary>
        /// Liefert den Layer mit der angegebenen Layer-ID.
        /// </summary>
        /// <param name="layerId">Die Layer-ID.</param>
        /// <returns>Der Layer</returns>
        ICadLayer this[string layerId] { get; }

        /// <summary>
        /// Erzeugt einen Layer.
        /// </summary>
        /// <param name="layerId">Die Layer-ID.</param>
        ICadLayer CreateLayer(string layerId);
    }
}
