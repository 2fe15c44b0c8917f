using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Tresore
{
    /// <summary>
    /// Einbausituation des Tresors
    /// </summary>
    public enum Installation
    {
        /// <summary>
        /// Einbau in eine Maueröffnung
        /// </summary>
        [EnumDescription("Maueröffnung", resourceLoader: typeof(TechnicalDataResourceLoader))]
        I0 = 0,
        /// <summary>
        /// Einbau in eine Maueröffnung in chlorhaltiger Umgebung
        /// </summary>
        [EnumDescription("Maueröffnung chlorhaltige Umgebung", resourceLoader: typeof(TechnicalDataResourceLoader))]
        I1 = 1,
        /// <summary>
        /// Einbau auf Putz
        /// </summary>
        [EnumDescription("Aufputz", resourceLoader: typeof(TechnicalDataResourceLoader))]
        I2 = 2,
        /// <summary>
        /// Einbau in eine Vorhangfassade
        /// </summary>
        [EnumDescription("Vorhangfassade", resourceLoader: typeof(TechnicalDataResourceLoader))]
        I3 = 3
    }
}
