using System;

namespace Talrovel.Common.Physics.Kennlinien
{
    /// <summary>
    /// Eine Kennlinie y = f(x), gegeben durch ihre erzeugende Funktion, gültig von <see cref="XMin"/> bis <see cref="XMax"/>.
    /// </summary>
    public class Kennlinie
    {
        /// <summary>
        /// Die erzeugende Funktion der Kennlinie.
        /// </summary>
        public Func<double, double> ErzeugendeFunktion { get; protected set; }

        public double XMin { get; set; }

        public double XMax { get; set; }
    }
}
