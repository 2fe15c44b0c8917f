/*
 * Pairs one Hauptseite and one Sekundärseite candidate and scores the pair in Kosten, where lower
 * is better. The connector sorts pairs in ascending order of Kosten. CalcKosten applies both
 * stretched points to a copy of the wall and sums its overlap with every existing wall, leaving
 * the real wall unchanged. Set then applies both candidates to the real wall.
 */
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;

namespace Talrovel.Studio.Heizlast.Logic.Bauteile
{
    internal class VertikalesBauteilStreckung
    {
        internal VertikalesBauteilSeitenstreckung _StreckungHauptseite;

        internal VertikalesBauteilSeitenstreckung _StreckungSekundärseite;

        private readonly VertikalesBauteilVerbinder _Verbinder;

        internal VertikalesBauteilStreckung(
            VertikalesBauteilVerbinder verbinder,
            VertikalesBauteilSeitenstreckung streckungHauptseite,
            VertikalesBauteilSeitenstreckung streckungSekundärseite)
        {
            _Verbinder = verbinder;
            _StreckungHauptseite = streckungHauptseite;
            _StreckungSekundärseite = streckungSekundärseite;
        }


        public double Kosten { get; set; }

        internal void CalcKosten()
        {
            // A fresh four-slot array, so moving corners on neuesBauteil does not touch the wall
            // being connected.
            var neueBauteilpunkte = new Teigha.Geometry.Point3d[4];
            _Verbinder._zuVerbindenesBauteil.Points.CopyTo(neueBauteilpunkte, 0);
            var neuesBauteil = new WandEntity { Points = neueBauteilpunkte };
            // Sides are looked up on the copy by index, because the candidates' own side objects
            // belong to the original wall.
            neuesBauteil.GetBauteilSeite(_StreckungHauptseite.ChangeableBauteilSeite.PointIndexToStartLinePoint)
                .SetSharedPoint(neuesBauteil.GetBauteilSeite(
                            _Verbinder._querseite.PointIndexToStartLinePoint),
                    _StreckungHauptseite.ResultStretchedPoint);
            neuesBauteil.GetBauteilSeite(_StreckungSekundärseite.ChangeableBauteilSeite.PointIndexToStartLinePoint)
                .SetSharedPoint(neuesBauteil.GetBauteilSeite(
                            _Verbinder._querseite.PointIndexToStartLinePoint),
                    _StreckungSekundärseite.ResultStretchedPoint);
            var overlappingAreas = 0.0;
            // Overlap is summed over all existing walls, not only the ones the candidates hit.
            foreach (var bauteil in _Verbinder._bestehendeBauteile)
            {
                overlappingAreas += neuesBauteil.GetOverlappingArea(bauteil);
            }

            // The cross side is at most 0.01 long when it has collapsed to almost a point; such
            // walls use the length score below.
            if (_Verbinder._zuVerbindenesBauteil.StartSeite.Line.Length > 0.01)
            {
                if (overlappingAreas > 0.001)
                {
                    // Example: overlap 0.5 gives 1000000.5, far behind a non-overlapping pair of
                    // area 3.2, which scores -3.2.
                    Kosten = 1e6 + overlappingAreas;
                }
                else
                {
                    // Negated area: among pairs without overlap, the one giving the larger wall
                    // sorts first.
                    Kosten = -neuesBauteil.GetArea();
                }
            }
            else
            {
                // Overlap is ignored here; the pair giving the shortest combined long sides wins.
                Kosten = neuesBauteil.HauptSeite.Line.Length + neuesBauteil.SekundärSeite.Line.Length;
            }
        }

        public void Set()
        {
            _StreckungHauptseite.Set();
            _StreckungSekundärseite.Set();
        }
    }
}
