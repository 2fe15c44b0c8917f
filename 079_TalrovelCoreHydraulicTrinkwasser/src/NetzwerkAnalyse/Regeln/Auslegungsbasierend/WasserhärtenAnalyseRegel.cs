/*
 * Colours the drinking-water sections of a design result by the water hardness the design carried
 * along their flow paths (start value, then each softener's target). The bands are soft, medium
 * and hard water (below 8.4, up to 14 and above 14 °dH); sections without a hardness get no group.
 */
using System;
using System.Windows.Media;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend
{
    /// <summary>Wasserhärten der Teilstrecken</summary>
    internal class WasserhärtenAnalyseRegel : TeilstreckenAnalyseRegel
    {
        public WasserhärtenAnalyseRegel(IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter)
            : base(Resources.WasserhärtenAnalyseRegel_Wasserhärte, Resources.WasserhärtenAnalyseRegel_Wasserhärte_ToolTip, auslegungsErgebnis, optionsGetter)
        {
        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            Wasserhärte? wasserhärte = teilstrecke.AuslegungsFall?.GetTrinkwasserDaten().Wasserhärte;
            if (wasserhärte == null)
                return null;

            var gradDeutscherHärte = wasserhärte.Value.InGradDeutscherHärte;
            return new AnalyseGruppe(WasserhärteGlobalizer.Global.GetDisplayString(wasserhärte.Value))
            {
                SortableValue = gradDeutscherHärte,
                Color = gradDeutscherHärte < 8.4 ? Colors.Green : gradDeutscherHärte <= 14 ? Colors.Yellow : Colors.Red
            };
        }
    }
}
