/*
 * Contract for something that returns a single bounding box on request.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Studio.CadApi.DocumentHandling
{
    public interface IActiveEntitiesBoundingBoxProvider
    {
        BoundingBox GetBoundingBox();
    }
}
