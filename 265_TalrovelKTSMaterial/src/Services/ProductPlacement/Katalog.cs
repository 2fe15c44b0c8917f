namespace Talrovel.KTS.Material.Services.ProductPlacement
{
    /// <summary>
    /// Defines the <see cref="Katalog" />.
    /// </summary>
    public class Katalog
    {
        /// <summary>
        /// Gets or sets the HerstellerId.
        /// </summary>
        public string HerstellerId { get; set; }

        /// <summary>
        /// Gets or sets the KatalogId.
        /// </summary>
        public string KatalogId { get; set; }

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        public string Name { get; set; }
    }
}
