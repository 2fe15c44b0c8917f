using System;

namespace Talrovel.Common.Physics.Algorithms
{
    /// <summary>
    /// Nullstellensuche.
    /// </summary>
    public static class RootFindingAlgorithm
    {
        /// <summary>
        /// Sucht mit dem Verfahren von Brent (Bisektion, Sekante und inverse quadratische Interpolation)
        /// das x in [ax, bx], an dem f(x) = y ist. f(ax) - y und f(bx) - y müssen verschiedene Vorzeichen haben.
        /// </summary>
        /// <param name="f">Die Funktion.</param>
        /// <param name="ax">Linke Intervallgrenze.</param>
        /// <param name="bx">Rechte Intervallgrenze.</param>
        /// <param name="tol">Genauigkeit in x.</param>
        /// <param name="y">Der gesuchte Funktionswert.</param>
        public static double Brent(Func<double, double> f, double ax, double bx, double tol, double y = 0d)
        {
            double a = ax, b = bx;
            // Subtracting y turns the task into finding a root of g(x)=f(x)-y. For f(x)=x², ax=0,
            // bx=2 and y=2, this gives fa=-2 and fb=2, a valid bracket that converges near 1.4142.
            double fa = f(a) - y, fb = f(b) - y;
            if (fa == 0) return a;
            if (fb == 0) return b;
            // Equal signs mean the interval need not contain a root.
            if (Math.Sign(fa) == Math.Sign(fb))
                throw new ArgumentException("Die Funktion wechselt im Intervall [" + ax + ", " + bx + "] das Vorzeichen nicht.");

            // c is the point whose g has the opposite sign to fb, d is the last step and e is the
            // step before it.
            double c = a, fc = fa, d = b - a, e = d;
            for (int iteration = 0; iteration < 200; iteration++)
            {
                // After a step, b and c can share a sign, so c is reset to a to restore the
                // bracket.
                if (Math.Sign(fb) == Math.Sign(fc))
                {
                    c = a; fc = fa; d = b - a; e = d;
                }
                // Keeps b as the point with the smaller |g|, which is the current best estimate.
                if (Math.Abs(fc) < Math.Abs(fb))
                {
                    a = b; b = c; c = a;
                    fa = fb; fb = fc; fc = fa;
                }

                // double.Epsilon is the smallest positive double, so the first term is nearly zero
                // and tol1 is about tol/2.
                double tol1 = 2 * double.Epsilon * Math.Abs(b) + 0.5 * tol;
                double xm = 0.5 * (c - b);
                if (Math.Abs(xm) <= tol1 || fb == 0)
                    return b;

                // Interpolates only when the step before was large enough and |g| shrank;
                // otherwise it bisects.
                if (Math.Abs(e) >= tol1 && Math.Abs(fa) > Math.Abs(fb))
                {
                    double p, q, r;
                    double s = fb / fa;
                    if (a == c)
                    {
                        p = 2 * xm * s;
                        q = 1 - s;
                    }
                    else
                    {
                        q = fa / fc;
                        r = fb / fc;
                        p = s * (2 * xm * q * (q - r) - (b - a) * (r - 1));
                        q = (q - 1) * (r - 1) * (s - 1);
                    }
                    if (p > 0) q = -q;
                    p = Math.Abs(p);
                    // Takes the interpolated step only if it stays well inside the bracket and is
                    // under half of the step before last.
                    if (2 * p < Math.Min(3 * xm * q - Math.Abs(tol1 * q), Math.Abs(e * q)))
                    {
                        e = d;
                        d = p / q;
                    }
                    else
                    {
                        d = xm; e = d;
                    }
                }
                else
                {
                    d = xm; e = d;
                }

                a = b; fa = fb;
                // Moves at least tol1 toward the middle of the bracket.
                b += Math.Abs(d) > tol1 ? d : (xm > 0 ? tol1 : -tol1);
                fb = f(b) - y;
            }
            // After 200 iterations the last estimate is returned without error.
            return b;
        }
    }
}
