/*
 * Base for repositories that add, look up, update and erase graphic objects in one CAD document.
 * Subclasses supply the storage-specific parts: erasing by handle and fetching objects by handle
 * or by position. The shared methods funnel into these, so erasing by object or filter ends in the
 * handle overloads, and every single-handle lookup goes through TryGetCadObjects. Filters are
 * turned into handles by passing this repository to the filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.Engine;
using Teigha.Geometry;

namespace Talrovel.Studio.CadApi.Repositories
{
    public abstract class CadObjectRepository : ICadObjectRepository
    {
        protected readonly CadDocument _CadDocument;

        public CadObjectRepository(CadDocument cadDocument)
        {
            _CadDocument = cadDocument;
        }

        public void Erase(CadGraphicObject graphicObject)
        {
            // The handle is read through the object's adapter from its underlying CAD object.
            Erase(graphicObject.Adapter.CADObject.Handle);
        }

        public void Erase(CadFilter filter)
        {
            // The filter is first resolved to a handle list, and that list is erased in one call
            // to the collection overload.
            Erase(GetHandles(filter));
        }

        public virtual GraphicPrimitiveAdapter Add(GraphicPrimitive objectToDraw, bool validateDrawingObject = true)
        {
            // The primitive builds its own adapter for this document, and Adapt is run with that
            // same document before the adapter is returned.
            GraphicPrimitiveAdapter adapter = objectToDraw.CreateAdapter(_CadDocument);

            adapter.Adapt(_CadDocument);

            return adapter;
        }

        public CadGraphicObject GetCadObject(CadHandle handle)
        {
            CadGraphicObject result = TryGetCadObject(handle);

            // Unlike TryGetCadObject, a handle with no object fails the state check instead of
            // yielding null.
            Code.VerifyState(result != null);

            return result;
        }

        public abstract void Erase(CadHandle handle);
        public abstract void Erase(IEnumerable<CadHandle> handles);

        public virtual CadGraphicObjectCollection GetCadObjects(CadFilter filter)
        {
            // Each handle goes through GetCadObject, so a handle the filter returns but the
            // repository can't resolve fails the state check instead of adding a null.
            return new CadGraphicObjectCollection(GetHandles(filter).Select(handle => GetCadObject(handle)));
        }

        public CadHandleCollection GetHandles(CadFilter filter)
        {
            CadHandleCollection list = new CadHandleCollection();

            // The filter receives this repository and decides itself which handles to return.
            list.AddRange(filter.GetFilter(this));

            return list;
        }

        public CadGraphicObject TryGetCadObject(CadHandle handle)
        {
            // Wraps the handle in a one-element array for the batch lookup; SingleOrDefault gives
            // null when nothing is found and throws if more than one object comes back.
            return TryGetCadObjects(new CadHandle[] { handle }).SingleOrDefault();
        }

        public abstract CadGraphicObject TryGetCadObject(Point3d position);
        public abstract IEnumerable<CadGraphicObject> TryGetCadObjects(IEnumerable<CadHandle> handles);

        public virtual void Update(CadGraphicObject objectToChange, bool validateDrawingObject = true)
        {
            // The object's own adapter is adapted again with the changed object, whereas Add
            // adapts with the document.
            objectToChange.Adapter.Adapt(objectToChange);
        }

        public virtual void Transfer(GraphicPrimitive objectToTransfer)
        {
            // A transfer is a plain Add with the default validation flag.
            this.Add(objectToTransfer);
        }

        protected internal GraphicPrimitiveAdapter GetAdapterAndPerformAction(GraphicPrimitive obj, Action<GraphicPrimitiveAdapter> action)
        {
            // A fresh adapter is built around the primitive, handed to the action, and returned so
            // the caller can read what the action left on it.
            GraphicPrimitiveAdapter adapter = new GraphicPrimitiveAdapter(obj);

            action.Invoke(adapter);

            return adapter;
        }

        public abstract void SetAttribute(CadBlockReference cadBlockReference, string tagText, string valueText);

        #region Inquiry

        /// <summary>
        /// Search to current document.
        /// It does not work on XreffedDoce
        /// </summary>
        /// <param name="searchedLayers">Searched layer.
        /// If no parameters via, they are looked on all drawing objects.</param>
        /// <returns>Searched Entities</returns>
        public IEnumerable<CadGraphicObject> GetCadObjects(params string[] searchedLayers)
        {
            return null;
        }

        public IEnumerable<T> GetCadObjects<T>(params string[] searchedLayers) where T : CadGraphicObject, ISupportsFiltering
        {
            return null;
        }

        #region Dedinition of multi-object action functions

        private void ActionFindObject(GraphicPrimitiveAdapter adapter)
        {
        }

        private void ActionFindObjectOfTwoTypes(GraphicPrimitiveAdapter adapter)
        {
        }

        private void FindObjectOfThreeTypes(GraphicPrimitiveAdapter adapter)
        {
        }

        #endregion Definition of multi-object action functions

        public IEnumerable<CadGraphicObject> GetCadObjects<T1, T2>(params string[] searchedLayers) where T1 : CadGraphicObject, ISupportsFiltering where T2 : CadGraphicObject, ISupportsFiltering
        {
            return null;
        }

        #endregion
    }
}
