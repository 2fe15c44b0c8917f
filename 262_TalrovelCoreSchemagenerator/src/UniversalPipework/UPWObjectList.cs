/*
 * Adds a case-insensitive filter by class to a plain list of objects.
 */
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Schemagenerator.UniversalPipework
{
    /// <summary>
    /// A list of UPWObject.
    /// </summary>
    public class UPWObjectList : List<UPWObject>
    {
        #region Methods

        /// <summary>
        /// Gets the objects with the specified class name, ignoring case.
        /// </summary>
        /// <param name="cls">The class name.</param>
        /// <returns>The matching objects.</returns>
        public IEnumerable<UPWObject> GetObjects(string cls)
        {
            // The query is deferred, so it sees the list as it is when enumerated; string.Compare
            // with ignoreCase uses the current culture.
            return this.Cast<UPWObject>().Where(upwObject => string.Compare(upwObject.Class, cls, true) == 0);
        }

        #endregion
    }
}
