/*
 * Splits whole Fließwege into Fließweg parts depending on their medium and gathers them into one
 * list without repeats. Water yields one Fließweg with the original id plus "_AB", air and heating
 * steam yield one Fließweg over all Teilstrecken, and any other medium is cut after each
 * Teilstrecke that holds an IFließwegBeendendesBauteil.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;


namespace Talrovel.Core.Hydraulic.Services.FließwegErkennung
{
    public class FließwegZerlegungsRegel
    {
        public IEnumerable<Fließweg> ZerlegeFließwege(IEnumerable<IGesamtFließweg> fließwege)
        {
            var neueFließwegListe = new List<Fließweg>();

            foreach (var gesamtFließweg in fließwege)
            {
                var zerlegt = ZerlegeFließweg(gesamtFließweg).ToArray();

                // A part is kept only if it is not Equals to a part collected from earlier
                // Fließwege; parts of the same Fließweg are not compared with each other.
                var neu = zerlegt.Where(z => neueFließwegListe.All(n => !n.Equals(z))).ToArray();

                neueFließwegListe.AddRange(neu);
            }

            return neueFließwegListe;
        }

        private IEnumerable<Fließweg> ZerlegeFließweg(IGesamtFließweg gesamtFließweg)
        {
            if (gesamtFließweg.Medium == Medium.Wasser)
                return new Fließweg[] { new Fließweg(gesamtFließweg.Teilstrecken, gesamtFließweg.FließwegId + "_AB") };

            if (gesamtFließweg.Medium == Medium.Luft ||
                gesamtFließweg.Medium == Medium.Wasser ||
                gesamtFließweg.Medium ==Medium.Heizdampf)
                return new Fließweg[] { new Fließweg(gesamtFließweg.Teilstrecken) };

            var neueFließwegListe = new List<Fließweg>();
            var teilstreckenGesamtFließweg = gesamtFließweg.Teilstrecken.ToArray();

            var teilstreckenAktuellerFließweg = new List<Teilstrecke>();

            // The ending Teilstrecke closes its own part: for T1, T2 (holding an ending part), T3
            // the result is [T1, T2] and [T3].
            foreach (var teilstrecke in teilstreckenGesamtFließweg)
            {
                teilstreckenAktuellerFließweg.Add(teilstrecke);

                var endendeBauteile = teilstrecke.Einbauteile.OfType<Talrovel.Core.Hydraulic.Marker.IFließwegBeendendesBauteil>();
                if (endendeBauteile.Any())
                    ErzeugeNeuenFließwegAusTeilstrecken(teilstreckenAktuellerFließweg, neueFließwegListe);
            }

            // Emits the remainder; if the last Teilstrecke ended a part, the list is already empty
            // and nothing more is added.
            ErzeugeNeuenFließwegAusTeilstrecken(teilstreckenAktuellerFließweg, neueFließwegListe);

            return neueFließwegListe;
        }

        private void ErzeugeNeuenFließwegAusTeilstrecken(
            List<Teilstrecke> teilstreckenAktuellerFließweg,
            List<Fließweg> neueFließwegListe)
        {
            // Skips empty lists, so a Fließweg without Teilstrecken creates no part.
            if (teilstreckenAktuellerFließweg.Any())
            {
                var neuerFließweg = new Fließweg(teilstreckenAktuellerFließweg);
                neueFließwegListe.Add(neuerFließweg);
                teilstreckenAktuellerFließweg.Clear();
            }
        }
    }
}
