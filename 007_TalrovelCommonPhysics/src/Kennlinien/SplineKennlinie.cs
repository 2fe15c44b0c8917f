/*
 * Builds a natural cubic spline through support points: the constructor sorts them by X, solves
 * once for the second derivative at each point, and keeps these with the coordinates for
 * Interpoliere to evaluate the cubic piece of the interval holding x.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.Physics.Kennlinien
{
    /// <summary>
    /// Kennlinie durch Stützpunkte, zwischen denen ein natürlicher kubischer Spline interpoliert.
    /// Außerhalb der Stützpunkte wird das erste bzw. letzte Spline-Stück fortgesetzt.
    /// </summary>
    public class SplineKennlinie : Kennlinie
    {
        private readonly double[] _x;
        private readonly double[] _y;
        private readonly double[] _m;

        public SplineKennlinie(IEnumerable<WertePaar> stützpunkte)
        {
            var punkte = stützpunkte.OrderBy(p => p.X).ToArray();
            if (punkte.Length < 2)
                throw new ArgumentException("Mindestens zwei Stützpunkte werden benötigt.", nameof(stützpunkte));

            _x = punkte.Select(p => p.X).ToArray();
            _y = punkte.Select(p => p.Y).ToArray();
            _m = BerechneZweiteAbleitungen(_x, _y);
            XMin = _x[0];
            XMax = _x[_x.Length - 1];
            ErzeugendeFunktion = Interpoliere;
        }

        /// <summary>
        /// Zweite Ableitungen an den Stützpunkten (natürlicher Spline: 0 an den Rändern), Thomas-Algorithmus.
        /// </summary>
        private static double[] BerechneZweiteAbleitungen(double[] x, double[] y)
        {
            int n = x.Length;
            var m = new double[n];
            var c = new double[n];
            var d = new double[n];
            // Forward sweep of the tridiagonal system for the inner points; m[0] and m[n-1] stay
            // 0, so with two points the spline is a straight line.
            for (int i = 1; i < n - 1; i++)
            {
                double h0 = x[i] - x[i - 1];
                double h1 = x[i + 1] - x[i];
                double a = h0;
                double b = 2 * (h0 + h1);
                double r = 6 * ((y[i + 1] - y[i]) / h1 - (y[i] - y[i - 1]) / h0);
                double nenner = b - a * c[i - 1];
                c[i] = h1 / nenner;
                d[i] = (r - a * d[i - 1]) / nenner;
            }
            // Back substitution starts at n-2 because m[n-1] is fixed at 0.
            for (int i = n - 2; i >= 1; i--)
            {
                m[i] = d[i] - c[i] * m[i + 1];
            }
            return m;
        }

        private double Interpoliere(double x)
        {
            int i = Array.BinarySearch(_x, x);
            if (i >= 0)
                return _y[i];
            // ~i is the index of the first X above x; one less starts its interval, clamped so
            // outside points use an end piece. With _x = {0,1,2}: x = 1.5 gives i = 1, x = 5 gives
            // i = 1, x = -1 gives i = 0.
            i = Math.Min(Math.Max(~i - 1, 0), _x.Length - 2);

            double h = _x[i + 1] - _x[i];
            // a and b are linear weights that sum to 1; the cubic correction term is 0 at both
            // interval ends.
            double a = (_x[i + 1] - x) / h;
            double b = (x - _x[i]) / h;
            return a * _y[i] + b * _y[i + 1]
                   + ((a * a * a - a) * _m[i] + (b * b * b - b) * _m[i + 1]) * h * h / 6;
        }
    }
}
