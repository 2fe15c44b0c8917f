/*
 * Computes the net pipe length of each Teilstrecke and writes it to RohrLänge. The net length is
 * the section's total length minus the connection distances of its installed two-connection
 * components. Negative results are reported as warnings to the injected message collection unless
 * oversized lengths are accepted for the material takeoff.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
    public class TeilstreckenRohrLängenBerechnungsService
    {
        private readonly IMessageCollection _messageCollection;

        public TeilstreckenRohrLängenBerechnungsService(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public void SetzeTeilstreckenRohrLängen(IEnumerable<Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke> teilstrecken, bool materialauszugMitÜbermessenenLängen)
        {
            foreach (var teilstrecke in teilstrecken)
            {
                teilstrecke.RohrLänge = ErmittleTeilstreckenRohrLänge(teilstrecke);

                // A negative length means the fittings' distances exceed the section length. When
                // materialauszugMitÜbermessenenLängen is set, no warning is raised, but the
                // negative value stays assigned.
                if (teilstrecke.RohrLänge < Länge.Zero && !materialauszugMitÜbermessenenLängen)
                    _messageCollection.Add(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.RohrlaengeKleiner0(), null), MessageLevel.Warning);
            }
        }

        private static Länge ErmittleTeilstreckenRohrLänge(Teilstrecke teilstrecke)
        {
            Länge abzugsRohrlänge = Länge.Zero;

            // Sections of zero length yield zero even when fittings are present, so they never
            // trigger the negative-length warning.
            if (teilstrecke.Länge == Länge.Zero)
                return Länge.Zero;

            var zweianschlussÄquivalente = teilstrecke.Einbauteile.OfType<BauteilMitZweiAnschlüssen>();
            foreach (BauteilMitZweiAnschlüssen einbauteil in zweianschlussÄquivalente)
            {
                // Pipe segments are the pipe itself and add no deduction.
                if (einbauteil is PipeSegment)
                    continue;

                if (einbauteil.HauptBauteil.Produkt == null)
                    continue;
                if (!(einbauteil.HauptBauteil.Produkt is IProduktMitAnschlussAbständen produkt))
                    continue;

                var multiZetaWertMenge = 1.0;
                if (einbauteil.HauptBauteil is MultiZetaWertBauteil multiZetaWertBauteil)
                    multiZetaWertMenge = multiZetaWertBauteil.Menge;

                // Written as !(x > 0) so a NaN quantity is skipped along with zero and negative
                // ones.
                if (!(multiZetaWertMenge > 0))
                    continue;

                var produktAbstand = produkt.TryGetAbstand(einbauteil.Anschluss1.GeometrieDaten, einbauteil.Anschluss2.GeometrieDaten);

                if (produktAbstand != null)
                    abzugsRohrlänge += produktAbstand.Value * multiZetaWertMenge;
            }

            return teilstrecke.Länge - abzugsRohrlänge;
        }
    }
}
