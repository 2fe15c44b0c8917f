/*
 * Pairs a product series choice with an optional fixed catalogue article link and turns that pair
 * into display text for a property grid. The name is resolved again on every read. With an article
 * link, the product is fetched from technical data and then described from the material
 * repository. Without one, the series is looked up in the group for the component's symbol.
 * Equality and hashing use only the effective series id and the article link, so two links are
 * equal whenever those two values agree.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// Link zwischen der zur Zeit festgelegten Produktfolge und der festgelegten Datanorm (bzw. ProdNr.).
    /// Es müssen immer beide in diesem Objekt gemeinsam vorliegen, da die Datanorm eine einzelne Produktfolge / einen Produkt ID festlegt.
    /// Bei einzelnen Optionen (z.B. eine Datanorm im Dropdown) können die Felder aber auch null sein.
    /// </summary>
    public class ProduktfolgeUndDatanormLink
    {
        private readonly IProduktfolgenGruppenRepository _produktfolgenGruppenRepository;
        private readonly IMaterialRepository _materialRepository;
        /// <summary>
        /// Key for the series group lookup; series ids are resolved only within this one group.
        /// </summary>
        private readonly string _symbolId;
        private readonly IProductData _productData;
        /// <summary>
        /// May be null; the product lookup then gets a null product type.
        /// </summary>
        private readonly IBauteilMitProdukt _bauteilMitProdukt;

        public ProduktfolgeUndDatanormLink(IProduktfolgenGruppenRepository produktfolgenGruppenRepository, IMaterialRepository materialRepository, string optionenProduktFolgenId, string festgelegteProduktfolgeId, DatanormLink festgelegterDatanormLink, string symbolId, IProductData productData, IBauteilMitProdukt bauteilMitProdukt)
        {
            _produktfolgenGruppenRepository = produktfolgenGruppenRepository;
            _materialRepository = materialRepository;
            _symbolId = symbolId;
            _productData = productData;
            _bauteilMitProdukt = bauteilMitProdukt;
            OptionenProduktFolgenId = optionenProduktFolgenId;
            FestgelegteProduktfolgeId = festgelegteProduktfolgeId;
            FestgelegterDatanormLink = festgelegterDatanormLink;
        }

        public string? OptionenProduktFolgenId { get; }

        public string? FestgelegteProduktfolgeId { get; }

        public DatanormLink? FestgelegterDatanormLink { get; }

        /// <summary>
        /// Gibt festgelegte Produktfolge-ID zurück, falls vorhanden. Wenn nicht, dann wird die Options-Produktfolgen-ID zurückgegeben.
        /// </summary>
        public string? BauteilProduktFolgenId => FestgelegteProduktfolgeId ?? OptionenProduktFolgenId;

        public string? ProduktDisplayText
        {
            get
            {
                // An article link takes precedence; the series name is shown only when no article
                // link is set.
                if (FestgelegterDatanormLink != null)
                {
                    var festgelegterProdukt = TryGetProdukt();
                    if (festgelegterProdukt != null)
                    {
                        return GetArtikelBezeichnung(FestgelegterDatanormLink, festgelegterProdukt);
                    }

                    // Fallback when the product cannot be found: upper-cased manufacturer id, a
                    // hyphen, then the article id. For example, HerstellerId "abc" with ArtikelId
                    // "123" gives "ABC-123".
                    return $"{FestgelegterDatanormLink.HerstellerId.ToUpper()}-{FestgelegterDatanormLink.ArtikelId}";
                }
                else
                {
                    var produktFolge = TryGetProduktfolge();
                    // An unset or unknown series yields an empty string rather than null.
                    return produktFolge == null ? string.Empty : produktFolge.Name;
                }
            }
        }

        public IProdukt? TryGetProdukt()
        {
            if (FestgelegterDatanormLink != null)
            {
                IProdukt? festgelegterProdukt = null;
                // Only a missing product is tolerated and becomes null. Any other repository
                // exception reaches the caller, including the ProduktDisplayText getter.
                try
                {
                    festgelegterProdukt = _productData.TechnischeDatenRepository.GetProdukt(FestgelegterDatanormLink, _bauteilMitProdukt?.GetProduktType());
                }
                catch (ProduktNotFoundException)
                {
                }

                return festgelegterProdukt;
            }

            return null;
        }

        public Produktfolge? TryGetProduktfolge()
        {
            var bauteilProduktFolgenId = BauteilProduktFolgenId;
            // Neither a fixed nor an options series id is present, so there is nothing to search.
            if (string.IsNullOrEmpty(bauteilProduktFolgenId))
            {
                return null;
            }

            // The group is chosen by symbol id, so a series id from another symbol's group is not
            // found here.
            var produktFolgeCategoryObject = _produktfolgenGruppenRepository.TryGetProduktfolgenGruppe(_symbolId);
            var produktFolgen = produktFolgeCategoryObject?.Produktfolgen;
            if (produktFolgen == null)
            {
                return null;
            }

            // No match gives null; two series with the same id in the group make SingleOrDefault
            // throw.
            return produktFolgen.SingleOrDefault(p => p.Id == bauteilProduktFolgenId);
        }

        public override string? ToString()
        {
            return ProduktDisplayText;
        }

        public override bool Equals(object? obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var link = (ProduktfolgeUndDatanormLink)obj;
            // Compares the effective series id, not both stored ids. A fixed id "A" with options
            // id "B" equals a link with no fixed id and options id "A".
            if (BauteilProduktFolgenId != link.BauteilProduktFolgenId)
            {
                return false;
            }

            if (FestgelegterDatanormLink != link.FestgelegterDatanormLink)
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // Built from the same two values Equals compares, so equal links get equal hashes. The
            // article link's string form is appended to the series id.
            var hash = BauteilProduktFolgenId;
            if (FestgelegterDatanormLink != null)
            {
                hash = $"{hash}{FestgelegterDatanormLink}";
            }

            // Yields 0 only when there is no series id and no article link.
            return hash?.GetHashCode() ?? 0;
        }

        public string GetArtikelBezeichnung(DatanormLink datanormLink, IProdukt produkt)
        {
            // The catalogue link is converted to an article link so the material repository can
            // find it.
            var materialArt = _materialRepository.TryGetArticle(datanormLink.ToArticleLink());
            if (materialArt == null)
            {
                // Article unknown to the material data: use the product's own description, or else
                // the link's string form.
                return produkt.Beschreibung ?? datanormLink.ToString();
            }
            else
            {
                // The two short texts are joined by one space; an empty second text leaves a
                // trailing space.
                return $"{materialArt.ShortText1} {materialArt.ShortText2}";
            }
        }
    }
}
