/*
 * Groups the objects placed on one layer of a trade under an ID, which in the file is the layer
 * element's type attribute. The Objects list is created with the layer and exposed only by
 * reference, so callers fill it directly, as Load does.
 */
using System;

namespace Talrovel.Core.Schemagenerator.UniversalPipework
{
    /// <summary>
    /// A pipe layer of a universal pipework file.
    /// </summary>
    public class UPWLayer
    {
        #region Properties

        /// <summary>
        /// Gets the objects.
        /// </summary>
        /// <value>The objects.</value>
        public UPWObjectList Objects
        {
            get
            {
                return objectList;
            }
        }

        public string ID
        {
            get
            {
                return id;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Never replaced after construction, so a reference taken from Objects stays valid.
        /// </summary>
        private UPWObjectList objectList = new UPWObjectList();

        private string id = string.Empty;
        
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="UPWLayer"/> class.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public UPWLayer(string id)
        {
            this.id = id;
        }

        #endregion

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            // A null ID formats as an empty string.
            return String.Format("{0}", id);
        }
    }
}
