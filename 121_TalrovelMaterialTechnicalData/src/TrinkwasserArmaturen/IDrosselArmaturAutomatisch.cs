using Talrovel.Common.Physics.Kennlinien;

namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
    /// <summary>
    /// Interface für selbstregelnde Drosselarmaturen mit stellbaren KY-Wert
    /// </summary>
    public interface IDrosselArmaturAutomatisch : IDrosselArmatur
    {
        /// <summary>
        /// Adjustmentbereich des Produktes
        /// </summary>
        IAuslegungsBereich AuslegungsBereich { get; }

        /// <summary>
        /// Einstellbare Kennlinien
        /// </summary>
        DatenReihe GetSimulationsKennlinie(double adjustment);

        /// <summary>
        /// Gibt an, ob Produkt für PWH geeignet ist
        /// </summary>
        bool IsForPwh { get; }
    }
}
