/*
 * Common base for the foot piece's two segments. It hands the connection pair and zeta provider on
 * to EinbauteilMitZetaWertProvider and adds only a back-reference to the owning InlinerFußBauteil,
 * which is set once in the constructor and never changed.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Inliner
{
    [Serializable]
    public abstract class InlinerFußBauteilSegment : EinbauteilMitZetaWertProvider
    {
        public InlinerFußBauteil InlinerFußBauteil { get; }

        protected InlinerFußBauteilSegment(InlinerFußBauteil inlinerFußBauteil, ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss> zweiVerbundeneAnschlüsse, Func<ZetaWert> zetaWertProvider) : base(zweiVerbundeneAnschlüsse, zetaWertProvider)
        {
            InlinerFußBauteil = inlinerFußBauteil;
        }
    }
}
