using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
    /// <summary>
    /// Base contract for every drinking-water valve, adding hydraulic type, noise class and weight
    /// to IArmatur.
    /// </summary>
    public interface ITrinkwasserArmatur : IArmatur
    {
        /// <summary> "Ventiltyp in der Trinkwasser-Hydraulik" </summary>
        PwValveAssemblyType PwValveAssemblyType { get; }

        /// <summary> "Schalldämmklasse/Geräuschklasse" </summary>
        PwNoiseControlClass? PwNoiseControlClass { get; }
        
        /// <summary>
        /// Gewicht des Produktes
        /// </summary>
        Masse? Masse { get; }
    }

    /// <summary>
    /// Schalldämmklasse/Geräuschklasse von Entnahmearmaturen
    /// </summary>
    public enum PwNoiseControlClass
    {
        /// <summary>Geräusch Klasse 1</summary>
        [EnumDescription("NoiseControlClass1", resourceLoader: typeof(TechnicalDataResourceLoader))]
        NoiseControlClass1 = 1,

        /// <summary>Geräsuch Klasse 2</summary>
        [EnumDescription("NoiseControlClass2", resourceLoader: typeof(TechnicalDataResourceLoader))]
        NoiseControlClass2 = 2
    }
}
