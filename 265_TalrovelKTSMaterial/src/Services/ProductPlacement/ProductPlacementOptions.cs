using System.Collections.Generic;

namespace Talrovel.KTS.Material.Services.ProductPlacement
{
    public class ProductPlacementOptions
    {
        #region Eigenschaften

        /// <summary>
        /// Eine Liste der Kataloge, die bei der Artikel-Suche
        /// bevorzugt verwendet werden sollen.
        /// </summary>
        public IEnumerable<Katalog> Kataloge { get; set; }

        #endregion

    }
}
