/*
 * Contract for a document's graphic objects. It adds, updates, transfers and erases objects by
 * handle, object, handle list or filter. It also looks objects up by handle, position, filter or
 * layer names and sets block-reference attributes. Add returns an adapter for the added primitive.
 */
using Talrovel.Studio.CadApi.GraphicPrimitives;
using System.Collections.Generic;
using Teigha.Geometry;

namespace Talrovel.Studio.CadApi.Repositories
{
    public interface ICadObjectRepository
    {
        /// <summary>
        /// validateObject defaults to true here and in Update.
        /// </summary>
        GraphicPrimitiveAdapter Add(GraphicPrimitive objectToAdd, bool validateObject = true);
        void Erase(CadHandle handle);
        void Erase(CadGraphicObject graphicObject);
        void Erase(IEnumerable<CadHandle> handles);
        void Erase(CadFilter filter);
        CadGraphicObject GetCadObject(CadHandle handle);
        CadGraphicObjectCollection GetCadObjects(CadFilter filter);
        IEnumerable<CadGraphicObject> GetCadObjects(params string[] searchedLayers);

        /// <summary>
        /// The generic overloads restrict results to graphic object types that support filtering,
        /// optionally within the given layers.
        /// </summary>
        IEnumerable<T> GetCadObjects<T>(params string[] searchedLayers)
            where T : CadGraphicObject, ISupportsFiltering;

        IEnumerable<CadGraphicObject> GetCadObjects<T1, T2>(params string[] searchedLayers)
            where T1 : CadGraphicObject, ISupportsFiltering
            where T2 : CadGraphicObject, ISupportsFiltering;

        CadHandleCollection GetHandles(CadFilter filter);
        /// <summary>
        /// Try-prefixed lookups sit beside GetCadObject, which takes the same handle.
        /// </summary>
        CadGraphicObject TryGetCadObject(CadHandle handle);
        CadGraphicObject TryGetCadObject(Point3d position);
        IEnumerable<CadGraphicObject> TryGetCadObjects(IEnumerable<CadHandle> handles);
        void Update(CadGraphicObject objectToUpdate, bool validateObject = true);
        void Transfer(GraphicPrimitive objectToTransfer);
        void SetAttribute(CadBlockReference cadBlockReference, string key, string text);
    }
}
