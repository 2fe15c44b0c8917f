/*
 * Wraps one IProdukt for display. The constructor looks up its manufacturer and article once, and
 * the logo and the product image are loaded only when first read. When no article is found, the
 * text properties fall back to the product's Beschreibung or to null.
 */
using System;
using Talrovel.Core.Material.Extensions;
using Talrovel.Material.Articles.Extensions;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.ProduktZuweisung;

internal class ResultViewModel
{
    private readonly Talrovel.Material.Articles.Contract.Model.Manufacturer _manufacturer;
    private readonly Talrovel.Material.Articles.Contract.IArticle _article;
    private readonly Lazy<System.Windows.Media.ImageSource> _herstellerLogo;
    private readonly Lazy<System.Windows.Media.ImageSource> _produktBild;

    private System.Windows.Media.ImageSource GetHerstellerLogo() => _manufacturer.GetLogo();

    public ResultViewModel(
        Talrovel.Material.TechnicalData.IProdukt produkt,
        Talrovel.Material.Articles.Contract.Repositories.IManufacturerRepository manufacturerRepository,
        Talrovel.Core.Material.Contracts.IMaterialRepository materialRepository
    )
    {
        // Both lookups run eagerly here and may return null, so the text properties below check
        // for a missing manufacturer or article.
        var manufacturer = manufacturerRepository.TryGetManufacturer(produkt.DatanormLink.HerstellerId);
        var articleLink = produkt.DatanormLink.ToArticleLink();
        var article = materialRepository.TryGetArticle(articleLink);

        this._manufacturer = manufacturer;
        this._article = article;
        Produkt = produkt;
        _herstellerLogo = new Lazy<System.Windows.Media.ImageSource>(GetHerstellerLogo);
        // The image is fetched once, on the first read of Produktbild, and only if an article was
        // found; otherwise the value is null.
        _produktBild = new Lazy<System.Windows.Media.ImageSource>(() =>
        {
            if (_article is null)
                return null;

            return materialRepository.TryGetImage(articleLink);
        });
    }

    public Talrovel.Material.TechnicalData.IProdukt Produkt { get; }

    public string Hersteller => _manufacturer?.Name;
    public System.Windows.Media.ImageSource HerstellerLogo => _herstellerLogo.Value;
    /// <summary>
    /// With an article whose short texts are "A" and "B", this yields "A", a newline, then "B";
    /// without an article it shows Produkt.Beschreibung.
    /// </summary>
    public string ProduktKurztexte => _article is null ? Produkt.Beschreibung : _article.ShortText1 + "\n" + _article.ShortText2;

    public string KurzText1 => _article?.ShortText1;
    public string KurzText2 => _article?.ShortText2;

    public Talrovel.Common.Domaintypes.DatanormLink DatanormLink => Produkt.DatanormLink;

    public System.Windows.Media.ImageSource Produktbild => _produktBild.Value;
}
