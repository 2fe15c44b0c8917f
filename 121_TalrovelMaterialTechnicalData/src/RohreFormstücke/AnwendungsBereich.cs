/*
 * Gives a coarse field of use with five members, each paired through EnumDescription with an
 * identifier and TechnicalDataResourceLoader.
 */
namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    using Talrovel.Common.Utilities.Attributes;
    using Talrovel.Material.TechnicalData.Tooling;

    public enum AnwendungsBereich
    {
        /// <summary>
        /// Undefinied is 0, the default of an unset field, and the other members jump by explicit
        /// value to 19 through 22.
        /// </summary>
        [EnumDescription("AnwendungsBereich_Undefinied", typeof(TechnicalDataResourceLoader))]
        Undefinied = 0,

        [EnumDescription("AnwendungsBereich_Versorgung", typeof(TechnicalDataResourceLoader))]
        Versorgung = 19,

        [EnumDescription("AnwendungsBereich_Entwässerung", typeof(TechnicalDataResourceLoader))]
        Entwässerung = 20,

        [EnumDescription("AnwendungsBereich_Lüftung", typeof(TechnicalDataResourceLoader))]
        Lüftung = 21,

        [EnumDescription("AnwendungsBereich_Abgas", typeof(TechnicalDataResourceLoader))]
        Abgas = 22,
    }
}
