/*
 * Turns the mutable option lists into arrays of immutable option objects, one per element and in
 * the same order. Each field is copied, and an ArticleLink is built from the element's
 * DatanormLink HerstellerId and ArtikelId.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Hydraulic.OptionConverter.Shared
{
    public class OptionenToImmutableOptionenConverter
    {
        public static SymbolToProduktfolgeMappingOptionen[] Convert(IEnumerable<SymbolToProduktfolgeMapping> aktiveProduktfolgen)
        {
            // The immutable mapping takes the product-sequence id first and the symbol id second.
            return aktiveProduktfolgen.Select(m => new SymbolToProduktfolgeMappingOptionen(m.ProduktfolgeId, m.SymbolId)).ToArray();

        }

        public static AusgeblendetesRohrOptionen[] Convert(List<AusgeblendetesRohr> ausgeblendeteRohre)
        {
            return ausgeblendeteRohre.Select(a => new AusgeblendetesRohrOptionen(new ArticleLink(a.DatanormLink.HerstellerId, a.DatanormLink.ArtikelId), a.RohrFolgenGruppenId, a.RohrfolgeId)).ToArray();
        }

        public static VerlegeArtOptionen[] Convert(List<VerlegeArt> verlegeArten)
        {
            return verlegeArten.Select(v => new VerlegeArtOptionen(v.RohrFolgenGruppenId, v.RohrfolgeId, new ArticleLink(v.DatanormLink.HerstellerId, v.DatanormLink.ArtikelId), v.Gebogen)).ToArray();
        }
    }
}
