using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.TechnicalData.Tresore;


namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
    /// <summary>
    /// Interface für Wanddurchbruchsarmaturen TResorausbildung
    /// </summary>
    public interface ITresor : IEntnahmeArmatur
    {
        /// <summary>
        /// Artikelverknüpfung für Wasser
        /// </summary>
        ArticleLink ArticleLinkWater { get; }

        /// <summary>
        /// Gibt die Installation des Ventiles an
        /// </summary>
        Installation Installation { get; }

        /// <summary>
        /// Gibt die Bauform des Ventiles an
        /// </summary>
        Housing Housing { get; }

        /// <summary>
        /// Gibt die Verdrahtung des Ventiles an
        /// </summary>
        Electrical Electrical { get; }
    }
}
