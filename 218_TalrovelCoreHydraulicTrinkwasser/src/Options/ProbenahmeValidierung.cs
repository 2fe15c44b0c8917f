/*
 * Three levels of ProbenahmeValidierung, from Nein through Einfach to Ausführlich, each labelled
 * through a ContractsResourceLoader resource key.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Properties;

using Talrovel.Common.Utilities.Attributes;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options
{
    public enum ProbenahmeValidierung
    {
        /// <summary>
        /// Nein is value 0, so an unset setting reads as Nein.
        /// </summary>
        [EnumDescription("ProbenahmeValidierung_Nein", typeof(ContractsResourceLoader))]
        Nein,

        [EnumDescription("ProbenahmeValidierung_Einfach", typeof(ContractsResourceLoader))]
        Einfach,

        [EnumDescription("ProbenahmeValidierung_Ausführlich", typeof(ContractsResourceLoader))]
        Ausführlich
    }
}
