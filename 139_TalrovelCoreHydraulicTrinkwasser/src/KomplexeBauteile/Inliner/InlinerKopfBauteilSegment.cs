/*
 * Segment type used for all three parts of the inliner head piece. It keeps a reference to its
 * owning head piece. To describe itself, it works out which of the owner's three segments it is by
 * comparing references, then labels itself with the diameter string of that segment's outer
 * connection.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Inliner
{
    [Serializable]
    public class InlinerKopfBauteilSegment : EinbauteilMitZetaWertProvider, IIstBauteilMitAuslegungsAbhängigerBeschreibung
    {
        public InlinerKopfBauteil HauptBauteil { get; }

        public InlinerKopfBauteilSegment(InlinerKopfBauteil hauptBauteil, AnschlussCollection anschlüsse, Func<ZetaWert> zetaWertProvider) : base(anschlüsse, zetaWertProvider)
        {
            HauptBauteil = hauptBauteil;
        }

        /// <summary>
        /// The result is "Inliner Kopfstück " followed by the DnString of the matching outer
        /// connection. When that connection has no geometry, the null-conditional yields null and
        /// the text ends after the space. A segment that is none of the owner's three throws
        /// InvalidOperationException.
        /// </summary>
        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            if (this == HauptBauteil.VorlaufEingangsSegment) return "Inliner Kopfstück " + HauptBauteil.VorlaufEingang.GeometrieDaten?.DnString;
            if (this == HauptBauteil.VorlaufAusgangsSegment) return "Inliner Kopfstück " + HauptBauteil.VorlaufAusgang.GeometrieDaten?.DnString;
            if (this == HauptBauteil.RücklaufAusgangsSegment) return "Inliner Kopfstück " + HauptBauteil.RücklaufAusgang.GeometrieDaten?.DnString;
            throw new InvalidOperationException("Ungültiges InlinerKopfBauteilSegment");
        }
    }
}
