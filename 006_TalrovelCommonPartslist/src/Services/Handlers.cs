using System.Collections.Generic;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Common.Partslist.Services
{
    /// <summary>Meldet den Fortschritt eines Stücklisten-Schritts.</summary>
    public delegate void ProgressHandler(string description, int progressValue = 0, int progressMaximum = 0);

    /// <summary>Liefert den Artikel zu einem ArticleLink oder null.</summary>
    public delegate IArticle TryGetArticleHandler(ArticleLink articleLink);

    /// <summary>Liefert die Artikel, die bei der Zubehör-Prüfung übergangen werden.</summary>
    public delegate IEnumerable<ArticleLink> GetArticlesToIgnoreHandler();

    /// <summary>Liefert den Namen, unter dem unbekannte Hersteller geführt werden.</summary>
    public delegate string GetUnknownManufacturerNameHandler();
}

namespace Talrovel.Common.Partslist.Services
{
    /// <summary>Liefert die Herstellerdaten zu einer Hersteller-Id oder null.</summary>
    public delegate ManufacturerData GetManufacturerData(ManufacturerId manufacturerId);
}
