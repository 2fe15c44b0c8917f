/*
 * Adjusts the pipe length of each section that holds exactly one pipe segment. A short, unfixed
 * section ending at a consumer is collapsed to zero length. A section whose length is already zero
 * has its pipe and drawn lengths reset. All other sections are left untouched.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken
{
    public class TrinkwasserTeilstreckenLängenKorrekturRegel
    {
        public static Länge MaxZuKorrigierendeTeilstreckenLängeBeiDoppeldose { get { return Länge.FromCm(40); } }

        public void KorrigiereTeilstreckenLängen(IEnumerable<Teilstrecke> teilstrecken, Länge unterdrückungVonEinzelanschlussLeitungenWennKleinerAls)
        {
            foreach (Teilstrecke teilstrecke in teilstrecken)
            {
                KorrigiereTeilstreckenLänge(teilstrecke, unterdrückungVonEinzelanschlussLeitungenWennKleinerAls);
            }
        }

        private void KorrigiereTeilstreckenLänge(Teilstrecke teilstrecke, Länge unterdrückungVonEinzelanschlussLeitungenWennKleinerAls)
        {
            IRohrnetzBauteil[] bauteile = teilstrecke.Bauteile.ToArray();
            PipeSegment[] rohrleitungen = bauteile.OfType<PipeSegment>().ToArray();
            // With zero or several pipe segments there is no single length to adjust, so even the
            // zero-length reset below is skipped.
            if (rohrleitungen.Length != 1)
            {
                return;
            }
            PipeSegment rohrleitung = rohrleitungen.Single();
            if (!teilstrecke.Merkmale.FestgelegteLänge.HasValue && teilstrecke.Länge > Länge.Zero)
            {
                // Both bounds are inclusive. Example: with a 30 cm threshold, a 30 cm section
                // qualifies, while a 38 cm section qualifies only through the 40 cm bound and a
                // branch carrying a consumer.
                if (teilstrecke.Länge <= unterdrückungVonEinzelanschlussLeitungenWennKleinerAls || (teilstrecke.Länge <= MaxZuKorrigierendeTeilstreckenLängeBeiDoppeldose && bauteile.OfType<IVerzweigungMitVerbraucherAmAbzweig>().Any()))
                {
                    if (bauteile.OfType<IVerbraucher>().Any())
                    {
                        rohrleitung.Länge = Länge.Zero;
                        teilstrecke.ResetGezeichneteLänge();
                        return;
                    }
                }
            }
            // Also reached by sections with a fixed length.
            if (teilstrecke.Länge == Länge.Zero)
            {
                rohrleitung.ResetLänge();
                teilstrecke.ResetGezeichneteLänge();
            }
        }
    }
}
