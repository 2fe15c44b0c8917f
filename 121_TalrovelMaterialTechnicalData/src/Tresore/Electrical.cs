using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Tresore
{
    /// <summary>
    /// Elektro Ausbau zu den Tresoren
    /// </summary>
    public enum Electrical
    {
        /// <summary>
        /// Tresor ohne Elektro Ausbau
        /// </summary>
        [EnumDescription("Kein Elektroausbau", resourceLoader: typeof(TechnicalDataResourceLoader))]
        E0 = 0,
        /// <summary>
        /// Tresor mit Elektro Ausbau 2x 230 V
        /// </summary>
        [EnumDescription("2x 230 V", resourceLoader: typeof(TechnicalDataResourceLoader))]
        E02 = 1,
        /// <summary>
        /// Tresor mit Elektro Ausbau 1x 230V, 1x 16A
        /// </summary>
        [EnumDescription("1x 230V, 1x 16A", resourceLoader: typeof(TechnicalDataResourceLoader))]
        E03 = 2,
        /// <summary>
        /// Tresor mit Elektro Ausbau 2x 230V, 1x 16A
        /// </summary>
        [EnumDescription("2x 230V, 1x 16A", resourceLoader: typeof(TechnicalDataResourceLoader))]
        E04 = 3,
        /// <summary>
        /// Tresor mit Elektro Ausbau 2x 230V, 1x 32A
        /// </summary>
        [EnumDescription("2x 230V, 1x 32A", resourceLoader: typeof(TechnicalDataResourceLoader))]
        E05 = 4,
        /// <summary>
        /// Tresor mit Elektro Ausbau 4x 230V, 1x 16A
        /// </summary>
        [EnumDescription("4x 230V, 1x 16A", resourceLoader: typeof(TechnicalDataResourceLoader))]
        E06 = 5,
        /// <summary>
        /// Tresor mit Elektro Ausbau  4x 230V, 1x 32A
        /// </summary>
        [EnumDescription("4x 230V, 1x 32A", resourceLoader: typeof(TechnicalDataResourceLoader))]
        E07 = 6,
        /// <summary>
        /// Tresor mit Elektro Ausbau 4x 230V, 1x 16A, 1x 32A
        /// </summary>
        [EnumDescription("4x 230V, 1x 16A, 1x 32A", resourceLoader: typeof(TechnicalDataResourceLoader))]
        E08 = 7,
        /// <summary>
        /// Tresor mit Elektro Ausbau 2x 230V, 1x 16A, 2x Camping
        /// </summary>
        [EnumDescription("2x 230V, 1x 16A, 2x Camping", resourceLoader: typeof(TechnicalDataResourceLoader))]
        E09 = 8,
        /// <summary>
        /// Tresor mit Elektro Ausbau 4x 230V
        /// </summary>
        [EnumDescription("4x 230V", resourceLoader: typeof(TechnicalDataResourceLoader))]
        E10 = 9,
        /// <summary>
        /// Tresor mit Elektro Ausbau 1x 16A
        /// </summary>
        [EnumDescription("1x 16A", resourceLoader: typeof(TechnicalDataResourceLoader))]
        E11 = 10,
        /// <summary>
        /// Tresor mit Elektro Ausbau 1x 32A
        /// </summary>
        [EnumDescription("1x 32A", resourceLoader: typeof(TechnicalDataResourceLoader))]
        E12 = 11,
        /// <summary>
        /// Tresor mit Elektro Ausbau 1x 230V, 1x 32A
        /// </summary>
        [EnumDescription("1x 230V, 1x 32A", resourceLoader: typeof(TechnicalDataResourceLoader))]
        E13 = 12,
        /// <summary>
        /// Tresor mit Elektro Ausbau 1x LAN
        /// </summary>
        [EnumDescription("1x LAN", resourceLoader: typeof(TechnicalDataResourceLoader))]
        E14 = 13
    }
}
