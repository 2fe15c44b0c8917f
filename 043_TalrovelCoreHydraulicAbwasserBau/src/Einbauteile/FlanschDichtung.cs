/*
 * Enumerates the gasket values Epdm, Pvc and Nbr, each tagged with a BauteileResourceLoader text
 * key for localized display and an upper-case Description string.
 */
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    public enum FlanschDichtung
    {
        /// <summary>
        /// Epdm is 0, so a field of this type that is never assigned reads as Epdm.
        /// </summary>
        [EnumDescription(nameof(BauteileResourceLoader.FlanschDichtung_EPDM), typeof(BauteileResourceLoader))]
        [System.ComponentModel.Description("EPDM")]
        Epdm = 0,

        [EnumDescription(nameof(BauteileResourceLoader.FlanschDichtung_PVC), typeof(BauteileResourceLoader))]
        [System.ComponentModel.Description("PVC")]
        Pvc = 1,

        [EnumDescription(nameof(BauteileResourceLoader.FlanschDichtung_NBR), typeof(BauteileResourceLoader))]
        [System.ComponentModel.Description("NBR")]
        Nbr = 2
    }
}
