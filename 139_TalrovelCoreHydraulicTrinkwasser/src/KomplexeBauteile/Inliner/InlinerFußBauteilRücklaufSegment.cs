/*
 * Return segment of the inliner foot piece. It adds only the role of ending a pipe section, naming
 * its outgoing Anschluss2 as the connection that links to that section. Zeta value handling and
 * the owner reference come from InlinerFußBauteilSegment.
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
    public class InlinerFußBauteilRücklaufSegment : InlinerFußBauteilSegment, ITeilstreckenBeendendesEinbauteilMitAdapter
    {
        public InlinerFußBauteilRücklaufSegment(InlinerFußBauteil inlinerFußBauteil, ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss> zweiVerbundeneAnschlüsse, Func<ZetaWert> zetaWertProvider) : base(inlinerFußBauteil, zweiVerbundeneAnschlüsse, zetaWertProvider)
        {
        }

        public Anschluss TeilstreckenVerbindungsAnschluss => Anschluss2;
    }
}
