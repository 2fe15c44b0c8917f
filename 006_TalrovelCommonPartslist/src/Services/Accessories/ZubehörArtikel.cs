namespace Talrovel.Common.Partslist.Services.Accessories
{
    /// <summary>
    /// Eine bestimmte Menge eines Zubehörartikels.
    /// </summary>
    public class ZubehörArtikel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ZubehörArtikel"/> class.
        /// </summary>
        /// <param name="manufacturer"></param>
        /// <param name="articleNumber"></param>
        /// <param name="description"></param>
        /// <param name="count"></param>
        public ZubehörArtikel(string manufacturer, string articleNumber, string description, decimal count)
        {
            this.Manufacturer = manufacturer;
            ArticleNumber = articleNumber;
            Description = description;
            Count = count;
        }

        /// <summary>
        /// Gets the manufacturer.
        /// </summary>
        /// <value>
        /// The manufacturer.
        /// </value>
        public string Manufacturer { get; }

        /// <summary>
        /// Gets the article number.
        /// </summary>
        /// <value>
        /// The article number.
        /// </value>
        public string ArticleNumber { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description { get; }

        /// <summary>
        /// Gets the count.
        /// </summary>
        /// <value>
        /// The count.
        /// </value>
        public decimal Count { get; }

        public override string ToString()
        {
            return $"{this.Count}x {this.Manufacturer};{this.ArticleNumber}";
        }
    }
}
