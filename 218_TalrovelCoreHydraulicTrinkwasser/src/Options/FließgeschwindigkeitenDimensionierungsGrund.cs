/*
 * Lists the reasons a flow speed was dimensioned. Each member carries a fixed German
 * System.ComponentModel Description instead of a resource key like the sibling enums.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;

using System.ComponentModel;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Nutzungsarten;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options
{
    public enum FließgeschwindigkeitenDimensionierungsGrund
    {
        /// <summary>
        /// Optionen is value 0, so an unset field reads as this reason.
        /// </summary>
        [Description("aus den eingestellten Optionen")]
        Optionen,

        [Description("wegen Überschreibung im Nennweitendiagramm")]
        Nennweitendiagramm,

        [Description("wegen Versorgung eines Dauerverbrauchers")]
        Dauerverbraucher,

        [Description("wegen Zirkulation kleiner als DN 20")]
        ZirkulationKleinerDn20,

        [Description("wegen Zetawert größer 2.5")]
        ZetawertZuGroß,

        [Description("wegen angeschlossener LWÜ")]
        WegenAngeschlossenerLwü,
    }
}
