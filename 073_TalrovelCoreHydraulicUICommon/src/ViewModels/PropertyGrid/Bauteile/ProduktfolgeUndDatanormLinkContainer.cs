using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// The product of a component as the property grid shows it: a fixed Datanorm link, else a
    /// fixed product series, else the series that the options set active for the symbol.
    /// </summary>
    public class ProduktfolgeUndDatanormLinkContainer
    {
        private readonly IProduktfolgenGruppenRepository _produktfolgenGruppenRepository;
        private readonly IMaterialRepository _materialRepository;
        private readonly IProductData _productData;
        private readonly IBauteilMitProdukt _bauteilMitProdukt;

        public ProduktfolgeUndDatanormLinkContainer(IProduktfolgenGruppenRepository produktfolgenGruppenRepository,
            IMaterialRepository materialRepository, string optionenProduktFolgenId, string festgelegteProduktfolgeId,
            DatanormLink festgelegterDatanormLink, string bauteilSymbolId, IProductData productData,
            IBauteilMitProdukt bauteilMitProdukt = null)
        {
            _produktfolgenGruppenRepository = produktfolgenGruppenRepository;
            _materialRepository = materialRepository;
            _productData = productData;
            _bauteilMitProdukt = bauteilMitProdukt;
            OptionenProduktFolgenId = optionenProduktFolgenId;
            FestgelegteProduktfolgeId = festgelegteProduktfolgeId;
            FestgelegterDatanormLink = festgelegterDatanormLink;
            BauteilSymbolId = bauteilSymbolId;
        }

        public string OptionenProduktFolgenId { get; }

        public string FestgelegteProduktfolgeId { get; }

        public DatanormLink FestgelegterDatanormLink { get; }

        public string BauteilSymbolId { get; }

        /// <summary>
        /// The fixed series, else the active one; null when the symbol has no such series.
        /// </summary>
        public Produktfolge TryGetProduktfolge()
        {
            var produktfolgeId = string.IsNullOrEmpty(FestgelegteProduktfolgeId) ? OptionenProduktFolgenId : FestgelegteProduktfolgeId;
            if (string.IsNullOrEmpty(produktfolgeId))
            {
                return null;
            }
            return _produktfolgenGruppenRepository.TryGetProduktfolgenGruppe(BauteilSymbolId)?.TryGetProduktfolge(produktfolgeId);
        }

        /// <summary>
        /// The technical data of the fixed product, or of the only product of the series; null
        /// when neither decides one product or the component carries none.
        /// </summary>
        public IProdukt TryGetProdukt()
        {
            var datanormLink = FestgelegterDatanormLink;
            if (datanormLink == null)
            {
                var produktfolge = TryGetProduktfolge();
                if (produktfolge != null && produktfolge.Produkte.Count == 1)
                    datanormLink = produktfolge.Produkte.Single().DatanormLink;
            }
            if (datanormLink == null || _bauteilMitProdukt == null)
            {
                return null;
            }
            return _productData.TechnischeDatenRepository.GetProdukt(datanormLink, _bauteilMitProdukt.GetProduktType());
        }

        /// <summary>
        /// The article text of a fixed product, else the name of the series.
        /// </summary>
        public override string ToString()
        {
            if (FestgelegterDatanormLink != null)
            {
                var artikel = _materialRepository?.TryGetArticle(FestgelegterDatanormLink.ToArticleLink());
                return artikel?.ShortText1 ?? FestgelegterDatanormLink.ToString();
            }
            return TryGetProduktfolge()?.Name ?? string.Empty;
        }
    }
}
