namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.D3Export.Model
{
    /// <summary>A main component of the network, with its room and the article chosen for it.</summary>
    public class Component
    {
        public string Id { get; set; }

        public string OksNumberId { get; set; }

        public string Productlabeling { get; set; }

        public string TalrovelSymbolId { get; set; }

        public string ManufacturerId { get; set; }

        public string ArticleNumber { get; set; }
    }
}
