/*
 * Base class for entities that mark another entity, which they refer to by a stored handle.
 * Subclasses do the drawing in DrawMarker, and AddMarkerTo is the internal entry point that starts
 * it. The layer is either set explicitly or, while unset, read from the document element behind
 * this entity's CadHandle.
 */
using System.Xml.Serialization;
using Talrovel.Services.DeveloperExceptionManager;
using Talrovel.Studio.CadApi.GraphicPrimitives;

namespace Talrovel.Studio.EntityModel.Entities.MarkerEntities
{
    public abstract class MarkerEntity : CadEntity
    {
        private string _markedEntityHandle;
        private CadLayer _layer;

        public string MarkedEntityHandle
        {
            get { return _markedEntityHandle; }
            set { _markedEntityHandle = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the layer out of XML serialization, and Browsable(false) hides it from
        /// property grids.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public CadLayer Layer
        {
            get
            {
                // An explicitly set layer wins. Setting the layer back to null brings back the
                // lookup through the document element.
                return GetLayer();
            }
            set { _layer = value; }
        }

        protected abstract void DrawMarker(CadEntity markedEntity);

        internal void AddMarkerTo(CadEntity markedEntity)
        {
            DrawMarker(markedEntity);
        }

        public override bool Edit()
        {
            // Editing continues only when DeveloperExceptionManager.Break returns true; otherwise
            // Edit returns false without calling the base implementation.
            if (!DeveloperExceptionManager.Break("Do you want to edit the entity?"))
                return false;

            return base.Edit();
        }

        protected CadLayer GetLayer()
        {
            if (_layer == null)
            {
                return DocumentManager.GetElement(CadHandle).Layer;
            }

            return _layer;
        }
    }
}
