namespace Talrovel.Material.Articles.Persistence.Csv
{
    /// <summary>
    /// The texts and raw values of one article in one language, as read from or written to an
    /// article CSV file.
    /// </summary>
    public class ArticleCsvData
    {
        public string MainCommodityGroupId { get; set; }
        public string CommodityGroupId { get; set; }
        public string ShortText1 { get; set; }
        public string ShortText2 { get; set; }
        public string LongText { get; set; }
        public string DimensionText { get; set; }
        public string MainCommodityGroupText { get; set; }
        public string CommodityGroupText { get; set; }
        public string DiscountGroup { get; set; }
        public string QuantityUnit { get; set; }
        public string GraphicFilename { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
        public string Depth { get; set; }
        public string Weight { get; set; }
        public string DiscontinuedStart { get; set; }
    }
}
