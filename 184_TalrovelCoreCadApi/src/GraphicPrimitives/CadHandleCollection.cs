namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Common;

    /// <summary>
    /// A container which can holds <see cref="CadHandle"/>s belonging to an <see cref="IDrawing"/>.
    /// </summary>
    public class CadHandleCollection : IEnumerable<CadHandle>
    {
        /// <summary>
        /// The cad handle list.
        /// </summary>
        protected List<CadHandle> _Handles;

        /// <summary>
        /// Gets or sets the document.
        /// </summary>
        /// <value>
        /// The document.
        /// </value>
        public IDrawing Document { get; set; }

        /// <summary>
        /// Gets the number of handles in the collection.
        /// </summary>
        /// <value>
        /// The count of handles.
        /// </value>
        public int Count => _Handles.Count;

        /// <summary>
        /// Gets a value indicating whether this instance is empty.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is empty; otherwise, <c>false</c>.
        /// </value>
        public bool IsEmpty => !_Handles.Any();

        /// <summary>
        /// Initializes a new instance of the <see cref="CadHandleCollection"/> class.
        /// </summary>
        /// <param name="document">The document containing the objects owning these handles.</param>
        public CadHandleCollection(IDrawing document)
        {
            _Handles = new List<CadHandle>();
            Document = document;
        }

        /// <summary>
        /// Adds the specified handle.
        /// </summary>
        /// <param name="handle">The handle.</param>
        public void Add(CadHandle handle)
        {
            _Handles.Add(handle);
        }

        /// <summary>
        /// Adds the specified handles.
        /// </summary>
        /// <param name="handles">The handles.</param>
        public void Add(IEnumerable<CadHandle> handles)
        {
            _Handles.AddRange(handles);
        }

        /// <summary>
        /// TryGetCadObjects is given the whole list of handles at once, and whatever it returns is
        /// copied into a new collection.
        /// </summary>
        public virtual CadGraphicObjectCollection GetGraphicObjects()
        {
            CadGraphicObjectCollection result = new CadGraphicObjectCollection();
            // Document must be set before this call, because the lookup goes through it.
            result.Add(Document.TryGetCadObjects(_Handles));
            return result;
        }

        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        /// <returns>
        /// The enumerator.
        /// </returns>
        public IEnumerator<CadHandle> GetEnumerator()
        {
            return _Handles.GetEnumerator();
        }

        #region Capsulated Type Methods

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _Handles.GetEnumerator();
        }
        #endregion
    }
}
