/*
 * Splits Teilstrecken into two coloured groups: those whose FestgelegteNennweite has a value are
 * shown red, and all others are shown lawn green. TeilstreckenErfassungsRegel.Execute calls
 * TryGetGruppe once per Teilstrecke, and the shared helper in HydraulicAnalyseRegel merges the
 * groups into result items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Properties;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend
{
    public class FestgelegteNennweitenRegel : TeilstreckenErfassungsRegel
    {
        /// <summary>
        /// The keys are the same resource strings that TryGetGruppe picks as group names, so the
        /// lookup there cannot miss. If both strings were equal, this initializer would throw when
        /// the rule is constructed.
        /// </summary>
        private readonly Dictionary<string, Color> _colors = new Dictionary<string, Color>
                                                             {
                                                                 { Resources.FestgelegteNennweitenRegel_Vorgegebene_Nennweite, Colors.Red },
                                                                 { Resources.FestgelegteNennweitenRegel_Berechnete_Nennweite, Colors.LawnGreen }
                                                             };

        public FestgelegteNennweitenRegel(Func<IEnumerable<Teilstrecke>> getTeilstrecken,
                                          Func<IImmutableOptions> optionsGetter)
            : base(Resources.TSErfassungsRegelnName_Nennweiten_Festgelegt,
                   Resources.TSErfassungsRegelnName_Nennweiten_Festgelegt_ToolTip, getTeilstrecken, optionsGetter)
        {
        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            var gruppenName = teilstrecke.Merkmale.FestgelegteNennweite.HasValue
                                  ? Resources.FestgelegteNennweitenRegel_Vorgegebene_Nennweite
                                  : Resources.FestgelegteNennweitenRegel_Berechnete_Nennweite;

            // Never returns null, so every Teilstrecke lands in exactly one of the two groups.
            return new AnalyseGruppe(gruppenName) { Color = _colors[gruppenName] };
        }
    }
}
