/*
 * Groups every section that has a pipe under the text form of its AuslegungsGründe value and
 * leaves out sections with no Rohr. Only the group name is set, so the ordering and colour come
 * from whatever defaults AnalyseGruppe gives.
 */
using System;

using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.Properties;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend
{
    public class DimensionierungsGrundAnalyseRegel : TeilstreckenAnalyseRegel
    {
        public DimensionierungsGrundAnalyseRegel(IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter) 
            : base(Resources.BauteilAnalyseRegelnName_Dimensionierungsgrundlage, Resources.BauteilAnalyseRegelnName_Dimensionierungsgrundlage_ToolTip, auslegungsErgebnis, optionsGetter)
        {
        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            if (teilstrecke.Rohr == null)
            {
                return null;
            }

            return new AnalyseGruppe(teilstrecke.AuslegungsGründe.ToString());
        }
    }
}
