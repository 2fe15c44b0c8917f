/*
 * Enumerates apparatus kinds, each carrying an EnumDescription whose key is resolved through
 * ContractsResourceLoader, so display text comes from resources rather than from the member names.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Properties;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options
{
    public enum ApparateTyp
    {
        /// <summary>
        /// Sonstige is declared first and so has value 0, the default of an unset ApparateTyp.
        /// </summary>
        [EnumDescription("ApparateTyp_Sonstige", typeof(ContractsResourceLoader))]
        Sonstige,
        [EnumDescription("ApparateTyp_Filter", typeof(ContractsResourceLoader))]
        Filter,
        [EnumDescription("ApparateTyp_Hauszähler", typeof(ContractsResourceLoader))]
        HausZähler,
        [EnumDescription("ApparateTyp_Wohnungszähler", typeof(ContractsResourceLoader))]
        WohnungsZähler,
        [EnumDescription("ApparateTyp_Rohrtrenner", typeof(ContractsResourceLoader))]
        Rohrtrenner,
        [EnumDescription("ApparateTyp_Wasserenthärter", typeof(ContractsResourceLoader))]
        Wasserenthärter,
    }
}
