/*
 * Derives a wastewater segment's slope. A rule object built from the options supplies the value,
 * but only for segments that the rule's static check allows to have a slope. Every other segment
 * gets null.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
namespace Talrovel.Core.Hydraulic.Abwasser.Ergebnisse
{
    public static class AbwasserTeilstreckenExtensions
    {
        public static Verhältnis? Gefälle(this AbwasserTeilstrecke teilstrecke, AbwasserTeilstreckenOptionen abwasserTeilstreckenOptions)
        {
            // A new rule object is built on each call, so the slope always reflects the options
            // passed in.
            var gefälleErmittlung = new TeilstreckenGefälleOptionErmittlungsRegel(abwasserTeilstreckenOptions);
            return TeilstreckenGefälleOptionErmittlungsRegel.CanHaveGefälle(teilstrecke)
                ? gefälleErmittlung.TryGetGefälle(teilstrecke)
                : null;
        }
    }
}
