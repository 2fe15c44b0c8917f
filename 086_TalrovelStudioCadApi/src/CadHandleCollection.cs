using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;

namespace Talrovel.Studio.CadApi
{
    /// <summary>
    ///  This class manages a collection of handles.
    /// </summary>
    public class CadHandleCollection : IEnumerable<CadHandle>
    {
        #region Protected Fields

        /// <summary>
        /// List of handles
        /// </summary>
        protected List<CadHandle> _Handles;

        #endregion

        #region Private fields

        private CadDocument _document;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CadHandleCollection"/> class.
        /// </summary>
        /// <param name="document">The CAD document.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal CadHandleCollection(CadDocument document)
        {
        }

        #endregion

        #region public Properties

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
        /// Gets the number of entities.
        /// </summary>
        /// <value>The count.</value>
        public int Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds the specified handle.
        /// </summary>
        /// <param name="handle">The handle.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(CadHandle handle)
        {
        }

        /// <summary>
        /// Adds the specified list of handles.
        /// </summary>
        /// <param name="handles">The list of handles.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(IEnumerable<CadHandle> handles)
        {
        }

        /// <summary>
        /// Zooms the specified zoom factor.
        /// </summary>
        /// <param name="zoomFactor">The zoom factor.</param>
        /// <param name="minFactor">The minimum factor.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Zoom(double zoomFactor = 1.0, double minFactor = 0.0)
        {
        }

        /// <summary>
        /// Centers the cad view to this collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ViewCenter()
        {
        }


        /// <summary>
        /// Gets the graphic objects.
        /// </summary>
        /// <returns>the graphic objects.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual CadGraphicObjectCollection GetGraphicObjects()
        {
            return null;
        }

        #endregion

        #region IEnumerable<CadHandle> Members

        #region Interface Implementations

        /// <summary>
        /// IEnumerable implementations
        /// </summary>
        /// <returns>>An enumerator that can be used to iterate through the collection.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator<CadHandle> GetEnumerator()
        {
            return null;
        }

        /// <summary>
        /// IEnumerable implementations
        /// </summary>
        /// <returns>An <see cref="T:System.Collections.IEnumerator" /> object that can be used to iterate through the collection.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IEnumerator IEnumerable.GetEnumerator()
        {
            return null;
        }

        #endregion

        #endregion
    }
}
