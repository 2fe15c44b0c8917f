/*
 * Holds the numbers that price a label position. PositionierungsOptionen keeps per-side search
 * distances and cost weights and combines them into one cost for an anchor point and a label
 * point. PreferredPosition gives a bonus that fades linearly around a chosen point, and
 * PreferredPositions sums that bonus over a set.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Beschriftung.Positionierung
{
    /// <summary>
    /// One value per side; Buttom is the lower side.
    /// </summary>
    public class DirectionDependantValues<T>
    {
        public T Right { get; set; }
        public T Left { get; set; }
        public T Top { get; set; }
        public T Buttom { get; set; }
    }
    
    public class PositionierungsOptionen
    {
        public DirectionDependantValues<double> KostenProMeterAbstand { get; set; }
        public double KostenProMeterFahnenLänge { get; set; }
        public double KostenProVerdecktemPixel { get; set; }
        public DirectionDependantValues<double> SearchDistance { get; set; }

        /// <summary>
        /// Sums three parts: the straight-line distance times KostenProMeterFahnenLänge, a per-side
        /// penalty for how far the label lies right, left, above or below the anchor, and covered
        /// pixels times their weight. Only one term per axis is nonzero. With the defaults, anchor
        /// (0,0), label (3,4) and 10 pixels give 5 + 3 + 4 + 10 = 22.
        /// </summary>
        public double BerechneKosten(Teigha.Geometry.Point3d zuBeschriftendePosition, Teigha.Geometry.Point3d beschriftungsPosition, int anzahlVerdeckterPixel)
        {
            return 1 * KostenProMeterFahnenLänge * zuBeschriftendePosition.DistanceTo(beschriftungsPosition) + 
                   KostenProMeterAbstand.Right * Math.Max(0, beschriftungsPosition.X - zuBeschriftendePosition.X) +
                   KostenProMeterAbstand.Left * Math.Max(0, zuBeschriftendePosition.X - beschriftungsPosition.X) +
                   KostenProMeterAbstand.Top * Math.Max(0, beschriftungsPosition.Y - zuBeschriftendePosition.Y) +
                   KostenProMeterAbstand.Buttom * Math.Max(0, zuBeschriftendePosition.Y - beschriftungsPosition.Y) +
                   KostenProVerdecktemPixel * anzahlVerdeckterPixel;
        }

        /// <summary>
        /// Defaults are a search distance of 2 on every side and a weight of 1 for everything.
        /// </summary>
        public PositionierungsOptionen()
        {
            SearchDistance = new DirectionDependantValues<double> { Buttom = 2, Left = 2, Top = 2, Right = 2 };
            KostenProMeterAbstand = new DirectionDependantValues<double> { Buttom = 1, Left = 1, Top = 1, Right = 1 };
            KostenProMeterFahnenLänge = 1;
            KostenProVerdecktemPixel = 1;
        }
    }

    public class PreferredPosition
    {
        public Teigha.Geometry.Point3d Position { get; set; }
        public double Reichweite { get; set; }
        public double Gewinn { get; set; }

        public PreferredPosition(Teigha.Geometry.Point3d position, double reichweite = 20, double gewinn = 20)
        {
            Position = position;
            Reichweite = reichweite;
            Gewinn = gewinn;
        }

        /// <summary>
        /// Returns Gewinn, scaled down linearly to 0 at Reichweite; with the defaults of 20 and 20,
        /// a point 5 away yields 20 * 15 / 20 = 15. It also returns 0 for a point with the same Y
        /// but a different X, because &amp;&amp; binds tighter than ||.
        /// </summary>
        public double BerechneKosten(Teigha.Geometry.Point3d positionToCheck)
        {
            var distance = positionToCheck.DistanceTo(Position);
            if (distance > Reichweite || positionToCheck.X != Position.X && positionToCheck.Y == Position.Y)
                return 0;

            return Gewinn * ((Reichweite - distance) / Reichweite);
        }
    }

    public class PreferredPositions : IEnumerable<PreferredPosition>
    {
        public List<PreferredPosition> _Positions = new List<PreferredPosition>();

        public void Add(PreferredPosition positionToAdd)
        {
            _Positions.Add(positionToAdd);
        }

        public double BerechneKosten(Teigha.Geometry.Point3d positionToCheck)
        {
            // Adds the values of all entries; an empty set gives 0.
            return _Positions.Select(item => item.BerechneKosten(positionToCheck)).Sum();
        }

        public IEnumerator<PreferredPosition> GetEnumerator()
        {
            return _Positions.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _Positions.GetEnumerator();
        }
    }
}
