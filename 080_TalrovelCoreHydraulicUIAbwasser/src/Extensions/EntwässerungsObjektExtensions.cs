/*
 * Looks up the sanitary product behind a drainage object's laid-out article in the technical data
 * repository. It returns null when no article is set. It also returns null when the repository
 * throws ProduktNotFoundException or InvalidProductDataException. Any other exception reaches the
 * caller.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.SanitärObjekte;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;

public static class EntwässerungsObjektExtensions
{
    public static ISanitärObjekt? TryGetProdukt(this IEntwässerungsObjekt entwässerungsObjekt, IProductData productData)
    {
        var datanormLink = entwässerungsObjekt.AusgelegterArtikel;
        if (datanormLink == null)
            return null;

        ISanitärObjekt? sanitärObjekt = null;
        try
        {
            sanitärObjekt = productData.TechnischeDatenRepository.GetProdukt<ISanitärObjekt>(datanormLink);
        }
        catch(ProduktNotFoundException) { }
        catch (InvalidProductDataException) { }

        return sanitärObjekt;
    }
}
