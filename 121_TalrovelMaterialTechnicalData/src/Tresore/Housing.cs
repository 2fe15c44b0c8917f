using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Tresore
{
    /// <summary>
    /// Gehäuse des Tresors
    /// </summary>
    public enum Housing
    {
        /// <summary>
        /// Tresor XL UP
        /// Unterputz mit Nenntiefe 160 mm bzw 200 mm
        /// </summary>
        [EnumDescription("Tresor XL UP", resourceLoader: typeof(TechnicalDataResourceLoader))]
        H0 = 0,

        /// <summary>
        /// Tresor UP
        /// Unterputz mit Nenntiefe 100 mm
        /// </summary>
        [EnumDescription("Tresor UP", resourceLoader: typeof(TechnicalDataResourceLoader))]
        H1 = 1,

        /// <summary>
        /// Tresor XL AP
        /// Aufputz mit Nenntiefe 160 mm bzw 200 mm
        /// </summary>
        [EnumDescription("Tresor XL AP", resourceLoader: typeof(TechnicalDataResourceLoader))]
        H0A = 2,

        /// <summary>
        /// Tresor AP
        /// Aufputz mit Nenntiefe 100 mm 
        /// </summary>
        [EnumDescription("Tresor AP", resourceLoader: typeof(TechnicalDataResourceLoader))]
        H1A = 3
    }
}
