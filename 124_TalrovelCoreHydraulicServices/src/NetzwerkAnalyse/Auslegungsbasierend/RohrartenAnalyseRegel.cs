/*
 * Groups sections by the product name of their pipe and uses the Kein_Rohr resource text when a
 * section has no pipe. Sections longer than zero are always grouped. A zero-length section is
 * grouped only if exactly one of its parts counts: its main component is not generated, it is not
 * a PipeSegment, and it represents its main component.
 */
using System;
using System.Linq;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend
{
    public class RohrartenAnalyseRegel : TeilstreckenAnalyseRegel
    {
        public RohrartenAnalyseRegel(IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter) 
            : base(Resources.BauteilAnalyseRegelnName_Rohrarten, Resources.BauteilAnalyseRegelnName_Rohrarten_ToolTip, auslegungsErgebnis, optionsGetter)
        {
        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            // Because of the short-circuit, the parts are counted only for zero-length sections.
            // Example: a zero-length section with two such parts returns null, and one with a
            // single such part is grouped.
            if (teilstrecke.Länge == Länge.Zero && teilstrecke.Einbauteile.Where((Einbauteil eb) => !((RohrnetzBauteil)eb).HauptBauteil.IstGeneriertesBauteil && (!(eb is PipeSegment) && eb.IstRepräsentantVonHauptBauteil())).ToArray().Length != 1)
            {
                return null;
            }

            return new AnalyseGruppe(teilstrecke.Rohr?.Produktname ?? Resources.RohrartenAnalyseRegel_Kein_Rohr);
        }
    }
}
