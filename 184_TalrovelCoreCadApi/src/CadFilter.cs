/*
 * Queries a drawing's objects by layer, object type, entity type, XData type, block name and
 * search area. Callers add criteria first and then read Results, which the subclass computes once
 * in GetResults and caches. ResultHandles is built from Results in the same lazy way. Criteria
 * added after the first read do not change the cached results until Results is assigned again.
 */
using System;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi {
    public abstract class CadFilter {

        protected CadFilter (IDrawing drawing) {
            this.Drawing = drawing;
        }

        public IDrawing Drawing { get; }

        public string EntityTypeFilter { get; set; }

        protected string _BlocknameFilter;

        protected CadHandleCollection _ResultHandles;
        /// <summary>
        /// Built on first access from Results and reused after that.
        /// </summary>
        internal CadHandleCollection ResultHandles {
            get {
                if (this._ResultHandles == null) {
                    this._ResultHandles = this.GetResultHandles();
                }
                return this._ResultHandles;
            }
        }

        protected CadGraphicObjectCollection _Results;
        protected BoundingBox SearchBoundingBox;

        /// <summary>
        /// Assigning null makes the next read run GetResults again with the criteria set at that
        /// time.
        /// </summary>
        public CadGraphicObjectCollection Results {
            get {
                if (this._Results == null) {
                    this._Results = this.GetResults();
                }
                return this._Results;
            }
            set { this._Results = value; this._ResultHandles = null; }
        }

        protected virtual CadHandleCollection GetResultHandles() {
            CadHandleCollection handles = this.Drawing.CreateHandleCollection();
            // Objects with a null or empty handle are skipped, so this collection can hold fewer
            // entries than Results.
            handles.Add(this.Results.Where(item => !String.IsNullOrEmpty(item.Handle)).Select(item => item.Handle));
            return handles;
        }

        protected abstract CadGraphicObjectCollection GetResults();


        public abstract void AddLayerFilter(string layerName);

        /// <summary>
        /// Matches by exact type, so a type derived from one of these classes is not found and gets
        /// the ArgumentException below.
        /// </summary>
        public void AddObjectTypeFilter<T>() where T : CadGraphicObject, ISupportsFiltering {

            var type = typeof(T);

            if (type == typeof(CadLine)) {
                this.AddObjectTypeFilter(CadObjectTypeFilter.Line);
            }
            else if (type == typeof(CadBlockReference)) {
                this.AddObjectTypeFilter(CadObjectTypeFilter.BlockRef);
            }
            else if (type == typeof(CadCircle)) {
                this.AddObjectTypeFilter(CadObjectTypeFilter.Circ);
            }
            else if (type == typeof(CadEllipse)) {
                this.AddObjectTypeFilter(CadObjectTypeFilter.Ellipse);
            }
            else if (type == typeof(CadPolyLine)) {
                this.AddObjectTypeFilter(CadObjectTypeFilter.Polyline);
            }
            else if (type == typeof(CadText)) {
                this.AddObjectTypeFilter(CadObjectTypeFilter.Text);
            }
            else if (type == typeof(CadLeader)) {
                this.AddObjectTypeFilter(CadObjectTypeFilter.Leader);
            }
            else if (type == typeof(CadMultiText)) {
                this.AddObjectTypeFilter(CadObjectTypeFilter.MText);
            }
            else if (type == typeof(CadRect)) {
                this.AddObjectTypeFilter(CadObjectTypeFilter.Rect);
            }
            else if (type == typeof(CadInfiniteLine)) {
                this.AddObjectTypeFilter(CadObjectTypeFilter.InFinite);
            }
            else if (type == typeof(CadHatch)) {
                this.AddObjectTypeFilter(CadObjectTypeFilter.Hatch);
            }
            else {
                throw new ArgumentException(String.Format("Der Typ {0} unterstützt keine Filterung", typeof(T).Name));
            }
        }

        protected internal abstract void AddObjectTypeFilter(CadObjectTypeFilter cadObjectFilter);

        /// <summary>
        /// Only one entity type is kept, and each call replaces the previous one.
        /// </summary>
        public virtual void AddEntityTypeFilter(string entityType) {
            this.EntityTypeFilter = entityType;
        }

        public abstract void AddXDataTypeFilter(string xDataType);

        /// <summary>
        /// The circle is turned into its bounding box, so the search area is a box around the
        /// circle rather than the circle itself. It is then scaled like any other search box.
        /// </summary>
        public void AddSearchRadius(Point3d centrum, double radius) {
            var circle = new CadCircle(centrum, radius);
            this.AddSearchBoundingBox(circle.GetBoundingBox());
        }

        public void AddSearchBoundingBox(BoundingBox boundingBox) {
            // The box is passed through MultiplyBy with the drawing's DrawingScale, so callers
            // give unscaled coordinates. Each call replaces the earlier box rather than combining
            // with it.
            this.SearchBoundingBox = boundingBox.MultiplyBy(Drawing.DrawingInfo.DrawingScale);
        }

        /// <summary>
        /// Only one block name is kept, and a later call overwrites it.
        /// </summary>
        public void SetBlockNameFilter(string blockName) {
            this._BlocknameFilter = blockName;
        }
    }
}
