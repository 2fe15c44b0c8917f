/*
 * Enumerates the three values Normal, Ignorieren and Dauereinleitung. Each carries a localized
 * text key from BauteileResourceLoader through EnumDescription and a fixed Description string
 * equal to its member name.
 */
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    // ReSharper disable once InconsistentNaming
    public enum AbflussBerechnungsTyp
    {
        /// <summary>
        /// The explicit numbers 0 to 2 keep each member's integer value stable if members are
        /// reordered, and Normal being 0 makes it the default of an unset field.
        /// </summary>
        [EnumDescription(nameof(BauteileResourceLoader.AbflussBerechnungsTyp_Normal),
            typeof(BauteileResourceLoader))]
        [System.ComponentModel.Description("Normal")]
        Normal = 0,

        [EnumDescription(nameof(BauteileResourceLoader.AbflussBerechnungsTyp_Ignorieren),
            typeof(BauteileResourceLoader))]
        [System.ComponentModel.Description("Ignorieren")]
        Ignorieren = 1,

        [EnumDescription(nameof(BauteileResourceLoader.AbflussBerechnungsTyp_Dauereinleitung),
            typeof(BauteileResourceLoader))]
        [System.ComponentModel.Description("Dauereinleitung")]
        Dauereinleitung = 2
    }
}
