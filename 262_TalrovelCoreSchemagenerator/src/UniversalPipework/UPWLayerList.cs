/*
 * Adds lookup of a layer by its ID to a plain list of layers.
 */
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Schemagenerator.UniversalPipework
{
    /// <summary>
    /// List of UPWLayer.
    /// </summary>
    public class UPWLayerList : List<UPWLayer>
    {
        #region Indexers

        /// <summary>
        /// Gets the <see cref="UPWLayer"/> with the specified id.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>The matching layer, or null.</returns>
        public UPWLayer this[string id]
        {
            // Compares upper-cased IDs, so the match ignores case. The loop runs to the end and
            // keeps overwriting, so with duplicate IDs the last match wins, and null is returned
            // when none match. id must not be null.
            get
            {
                UPWLayer layer = null;

                foreach (UPWLayer uwLayer in this)
                {
                    if (id.ToUpper() == uwLayer.ID.ToUpper())
                    {
                        layer = uwLayer;
                    }
                }

                return layer;
            }
        }

        #endregion
    }
}
