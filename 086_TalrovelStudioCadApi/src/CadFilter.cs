using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Talrovel.Studio.CadApi
{
	/// <summary>
	/// Abstract class that serves as the base of CAD filters for finding objects.
	/// </summary>
	public abstract class CadFilter
	{
        #region Protected Fields
	
		/// <summary>
		/// Blockname filter
		/// </summary>
		protected string _BlocknameFilter;

		/// <summary>
		/// Result graphic objects
		/// </summary>
		protected CadGraphicObjectCollection _Results;

		/// <summary>
		/// Result cad handles
		/// </summary>
		protected CadHandleCollection _ResultHandles;

		/// <summary>
		/// BoundingBox
		/// </summary>
		protected BoundingBox _searchBoundingBox;

        #endregion
	
        #region Private fields

	    private CadDocument _document;
        private string _entityTypeFilter;
	    #endregion

        #region abstract methods

        /// <summary>
        /// Gets the results.
        /// </summary>
        /// <returns>the graphic object collection.</returns>
        protected abstract CadGraphicObjectCollection GetResults();

        /// <summary>
        /// Adds the layer filter.
        /// </summary>
        /// <param name="layerName">The layerName.</param>
        public abstract void AddLayerFilter(string layerName);

        /// <summary>
        /// Adds an object type filter.
        /// </summary>
        /// <param name="cadObjectFilter">The object type to be added.</param>
        protected internal abstract void AddObjectTypeFilter(CadObjectTypeFilter cadObjectFilter);
        
        /// <summary>
        /// Adds an xdata type filter.
        /// </summary>
        /// <param name="xDataType">Type of the xdata.</param>
        public abstract void AddXDataTypeFilter(string xDataType);
        
        /// <summary>
        /// Gets the result handles.
        /// </summary>
        /// <returns>the result handes.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual CadHandleCollection GetResultHandles()
        {
            return null;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the document.
        /// </summary>
        /// <value>The document.</value>
        public CadDocument Document
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._document; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._document = value; }
        }

        /// <summary>
        /// Gets or sets the entity type filter.
        /// Use the corresponding filter class to add specific filters.
        /// </summary>
        /// <value>The entity type filter.</value>
        public string EntityTypeFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._entityTypeFilter; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._entityTypeFilter = value; }
        }

        /// <summary>
        /// Gets the result handles.
        /// </summary>
        /// <value>The result handles.</value>
        internal CadHandleCollection ResultHandles
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        /// <summary>
        /// Gets or sets the results.
        /// </summary>
        /// <value>The results.</value>
        public CadGraphicObjectCollection Results
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._Results; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._Results = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds an object type filter.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddObjectTypeFilter<T>()
            where T : CadGraphicObject, ISupportsFiltering
        {
        }

        /// <summary>
        /// Adds the entity type filter.
        /// </summary>
        /// <remarks>Use the AutoCAD DXF type. </remarks>
        /// <param name="entityType">Name of the entity type.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AddEntityTypeFilter(string entityType)
        {
        }

        /// <summary>
        /// Adds the radius area in which the search shuold be performed.
        /// </summary>
        /// <param name="centrum">The centre of circle.</param>
        /// <param name="radius">The radius.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSearchRadius(Point3d centrum, Double radius)
        {
        }

        /// <summary>
        /// Adds the bounding box in which the search should be performed.
        /// </summary>
        /// <param name="boundingBox">The boundingbox.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSearchBoundingBox(BoundingBox boundingBox)
        {
        }

        /// <summary>
        /// Sets the name of the block to be searched.
        /// </summary>
        /// <param name="blockName">Name of the block.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBlockNameFilter(string blockName)
        {
        }

        #endregion

        #region Protected Constructor

        /// <summary>
        /// Prevents a default instance of the <see cref="CadFilter"/> class from being created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CadFilter()
        {
        }

        #endregion
	}
}
