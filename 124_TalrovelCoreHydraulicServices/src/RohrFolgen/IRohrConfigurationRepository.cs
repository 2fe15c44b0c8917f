using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Hydraulic.RohrConfiguration.Repositories
{
    /// <summary>
    /// Welche Rohre einer Rohrfolge in der Auswahl ausgeblendet sind.
    /// </summary>
    public interface IRohrConfigurationRepository
    {
        bool IstAusgeblendet(string rohrFolgenGruppenId, string rohrfolgeId, ArticleLink articleLink);
    }
}
