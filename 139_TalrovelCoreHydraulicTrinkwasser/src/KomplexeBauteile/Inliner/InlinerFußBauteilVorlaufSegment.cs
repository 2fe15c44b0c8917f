/*
 * Supply segment of the inliner foot piece. It adds only the role of starting a pipe section,
 * naming its incoming Anschluss1 as the linking connection, which mirrors the return segment's use
 * of Anschluss2.
 */
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Inliner
{
    [Serializable]
    public class InlinerFußBauteilVorlaufSegment : InlinerFußBauteilSegment, ITeilstreckenStartendesEinbauteilMitAdapter
    {
        public InlinerFußBauteilVorlaufSegment(InlinerFußBauteil inlinerFußBauteil, ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss> zweiVerbundeneAnschlüsse, Func<ZetaWert> zetaWertProvider) : base(inlinerFußBauteil, zweiVerbundeneAnschlüsse, zetaWertProvider)
        {
        }

        public Anschluss TeilstreckenVerbindungsAnschluss => Anschluss1;
    }
}
