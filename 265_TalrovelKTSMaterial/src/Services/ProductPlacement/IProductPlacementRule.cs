using System;
using System.Collections.Generic;
using Talrovel.KTS.Material.Contracts;

namespace Talrovel.KTS.Material.Services.ProductPlacement
{
    public interface IProductPlacementRule
    {
        #region Eigenschaften

        /// <summary>
        /// Datentyp (Klasse/Struct) der Bauteil-Merkmale
        /// beschreibt, die die Regel anhand suchen kann.
        /// </summary>
        Type BauteilType { get; }

        /// <summary>
        /// Der Product Placement Service, der die Bauteil-Merkmal-Repositories
        /// und die Auflösung von Bauteilen bereitstellt.
        /// </summary>
        ProductPlacementService ProductPlacementService { get; set; }

        #endregion
        #region Methoden

        /// <summary>
        /// Sucht den ersten Artikel anhand der übergebenen Bauteil-Merkmale.
        /// </summary>
        /// <param name="bauteil"></param>
        ProductId FindProduct(IBauteilMerkmale bauteil);
        /// <summary>
        /// Sucht alle Artikel anhand der übergebenen Bauteil-Merkmale.
        /// </summary>
        /// <param name="bauteil"></param>
        IEnumerable<ProductId> FindProducts(IBauteilMerkmale bauteil);

        #endregion
    }
}
