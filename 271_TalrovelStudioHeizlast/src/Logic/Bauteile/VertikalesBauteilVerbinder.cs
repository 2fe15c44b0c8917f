/*
 * Joins a wall to existing walls at one of its cross sides by stretching both long sides. Connect
 * first gathers candidate stretches for the Hauptseite and for the Sekundärseite against every
 * side of every existing wall. It then builds and scores every Hauptseite × Sekundärseite pair.
 * Only the cheapest pair is written into the wall. With no existing walls, or no pair, the wall is
 * left unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Logic.Bauteile
{
    internal class VertikalesBauteilVerbinder
    {
        /// <summary>
        /// These internal fields are read directly by the stretch and pair classes while they
        /// compute.
        /// </summary>
        internal VertikalesBauteilSeite _querseite;

        internal WandEntity _zuVerbindenesBauteil;

        internal List<WandEntity> _bestehendeBauteile;

        private List<VertikalesBauteilStreckung> _Streckungen;

        internal VertikalesBauteilVerbinder(
            WandEntity zuVerbindenesBauteil,
            List<WandEntity> bestehendeBauteile,
            VertikalesBauteilSeite querSeite)
        {
            _zuVerbindenesBauteil = zuVerbindenesBauteil;
            _bestehendeBauteile = bestehendeBauteile;
            _querseite = querSeite;
        }

        internal void Connect()
        {
            if (_bestehendeBauteile == null || _bestehendeBauteile.Count == 0)
            {
                return;
            }

            // Two collectors keep the candidates of each long side apart; both work at the same
            // cross side.
            var hauptseitenStreckungen = new VertikaleSeitenStreckungen(this, _querseite);
            var sekundärseitenStreckungen = new VertikaleSeitenStreckungen(this, _querseite);

            // Berechnen der Streckungen für die Seiten
            foreach (var bauteil in _bestehendeBauteile)
            {
                hauptseitenStreckungen.CalcStreckungenFürSeiten(bauteil,
                    _zuVerbindenesBauteil.HauptSeite);
                sekundärseitenStreckungen.CalcStreckungenFürSeiten(bauteil,
                    _zuVerbindenesBauteil.SekundärSeite);
            }

            // Berechnen der Streckungen aller Möglichen Streckungskombinationen

            _Streckungen = new List<VertikalesBauteilStreckung>();
            // Cross product: 3 Hauptseite and 2 Sekundärseite candidates give 6 scored pairs. If
            // either list is empty, nothing is scored.
            for (var i = 0; i < hauptseitenStreckungen.SeitenStreckungen.Count; i++)
            {
                for (var j = 0; j < sekundärseitenStreckungen.SeitenStreckungen.Count; j++)
                {
                    var streckung = new VertikalesBauteilStreckung(this, hauptseitenStreckungen.SeitenStreckungen[i],
                        sekundärseitenStreckungen.SeitenStreckungen[j]);
                    streckung.CalcKosten();
                    _Streckungen.Add(streckung);
                }
            }

            // OrderBy is stable, so on equal Kosten the pair built first, from earlier walls and
            // sides, comes first.
            var sortedStreckungen = _Streckungen.OrderBy(streckung => streckung.Kosten).ToList();

            if (sortedStreckungen.Any())
            {
                // Scoring only touched copies, so this is the one place the wall's points change.
                sortedStreckungen.First().Set();
            }
        }
    }
}
