using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.ProductCategories;

namespace Talrovel.Material.TechnicalData
{
    /// <summary>
    /// Schnittstelle eines technischen Produkts.
    /// </summary>
    public interface IProdukt
    {
        /// <summary>
        /// Typenbezeichnung der Armatur.
        /// </summary>
        string Produktname { get; }

		/// <summary>
		/// Eine Beschreibung des Produktes
		/// </summary>
		string Beschreibung { get; }

        /// <summary>
        /// Eindeutiger Datanorm Link
        /// </summary>
        DatanormLink DatanormLink { get; }

        /// <summary>
        /// Category used to group the product; it sits next to the Datanorm link, which identifies
        /// the product itself.
        /// </summary>
        ProductCategory ProductCategory { get; }
    }
}
