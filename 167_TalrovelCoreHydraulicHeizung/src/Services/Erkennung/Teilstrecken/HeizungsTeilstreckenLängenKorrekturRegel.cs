/*
 * Removes the drawn length from EinzelZuleitung Teilstrecken that contain a FußbodenHeizung. Each
 * two-port Einbauteil gets length zero and each MultiWinkelBauteil a drawn angle count of zero,
 * after which the Teilstrecke's drawn length is reset. Teilstrecken that fail either check keep
 * their values.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Teilstrecken
{
    public class HeizungsTeilstreckenLängenKorrekturRegel
    {
        public void KorrigiereTeilstreckenLängen(IEnumerable<Teilstrecke> teilstrecken)
        {
            foreach (var teilstrecke in teilstrecken)
            {
                KorrigiereTeilstreckenLänge(teilstrecke);
            }
        }

        private void KorrigiereTeilstreckenLänge(Teilstrecke teilstrecke)
        {
            if (teilstrecke.Bauteile.ToArray().OfType<FußbodenHeizung>().Any())
            {
                // Relies on Merkmale.TeilstreckenTyp being set already; a Teilstrecke not yet
                // typed EinzelZuleitung is not corrected.
                if (teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Heizung.EinzelZuleitung)
                {
                    foreach (var bauteil in teilstrecke.Einbauteile.OfType<BauteilMitZweiAnschlüssen>())
                    {
                        bauteil.Länge = Länge.Zero;
                    }

                    foreach (var winkelBauteil in teilstrecke.Einbauteile.OfType<MultiWinkelBauteil>())
                    {
                        winkelBauteil.Merkmale.GezeichneteAnzahlWinkel = 0;
                    }
                    // Runs only after every component value above has been zeroed.
                    teilstrecke.ResetGezeichneteLänge();
                }
            }
        }
    }
}
