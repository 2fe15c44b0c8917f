/*
 * Offers three options for AusstoßzeitBerechnungsArt, each labelled by an EnumDescription key
 * resolved through ContractsResourceLoader.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Properties;

using Talrovel.Common.Utilities.Attributes;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options
{
    public enum AusstoßzeitBerechnungsArt
    {
        /// <summary>
        /// VolumenstromVr is value 0 and therefore the default.
        /// </summary>
        [EnumDescription("AusstoßzeitBerechnungsArt_VolumenstromVr", typeof(ContractsResourceLoader))]
        VolumenstromVr,

        [EnumDescription("AusstoßzeitBerechnungsArt_VolumenstromBeiRuhedruck", typeof(ContractsResourceLoader))]
        VolumenstromBeiRuhedruck,

        [EnumDescription("AusstoßzeitBerechnungsArt_VolumenstromBeiFließdruck", typeof(ContractsResourceLoader))]
        VolumenstromBeiFließdruck,
    }
}
