/*
 * Splits Teilstrecken by whether FestgelegterTeilstreckenTyp has a value. Those with a value form
 * the red group and the rest form the lawn-green group. Execute in TeilstreckenErfassungsRegel
 * calls TryGetGruppe for each Teilstrecke, and HydraulicAnalyseRegel merges the groups into result
 * items.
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
    public class FestgelegterTeilstreckentypAnalyseRegel : TeilstreckenErfassungsRegel
    {
        /// <summary>
        /// Each key is one of the two group names that TryGetGruppe can produce, and the value is
        /// the colour stored on that group. Two identical resource strings would make this
        /// initializer throw a duplicate-key exception.
        /// </summary>
        private readonly Dictionary<string, Color> _colors = new Dictionary<string, Color>
                                                             {
                                                                 { Resources.FestgelegterTeilstreckentypAnalyseRegel_Vorgegebener_Teilstreckentyp, Colors.Red },
                                                                 { Resources.FestgelegterTeilstreckentypAnalyseRegel_Berechneter_Teilstreckentyp, Colors.LawnGreen }
                                                             };

        public FestgelegterTeilstreckentypAnalyseRegel(Func<IEnumerable<Teilstrecke>> getTeilstrecken,
                                                       Func<IImmutableOptions> optionsGetter)
            : base(Resources.TSErfassungsRegelnName_Teilstreckentypen_Festgelegt,
                   Resources.TSErfassungsRegelnName_Teilstreckentypen_Festgelegt_ToolTip, getTeilstrecken,
                   optionsGetter)
        {
        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            var gruppenName = teilstrecke.Merkmale.FestgelegterTeilstreckenTyp.HasValue
                                  ? Resources.FestgelegterTeilstreckentypAnalyseRegel_Vorgegebener_Teilstreckentyp
                                  : Resources.FestgelegterTeilstreckentypAnalyseRegel_Berechneter_Teilstreckentyp;

            // The Teilstrecke's own Teilstreckentyp is not read here, only whether one was fixed.
            // A null group is never returned, so every Teilstrecke appears in the result.
            return new AnalyseGruppe(gruppenName) { Color = _colors[gruppenName] };
        }
    }
}
