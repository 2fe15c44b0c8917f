using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.Physics.Kennlinien
{
    /// <summary>
    /// Eine Reihe von Wertepaaren, zwischen denen linear interpoliert wird; außerhalb von
    /// <see cref="XMin"/> bis <see cref="XMax"/> gilt der Wert des nächsten Randpunktes.
    /// </summary>
    public class DatenReihe
    {
        public DatenReihe()
        {
            ErzeugendeFunktion = Interpoliere;
        }

        public List<WertePaar> WertePaare { get; } = new List<WertePaar>();

        public double XMin => WertePaare.Min(p => p.X);

        public double XMax => WertePaare.Max(p => p.X);

        public Func<double, double> ErzeugendeFunktion { get; }

        public void Add(WertePaar wertePaar)
        {
            WertePaare.Add(wertePaar);
        }

        private double Interpoliere(double x)
        {
            var punkte = WertePaare.OrderBy(p => p.X).ToArray();
            if (x <= punkte[0].X)
                return punkte[0].Y;
            for (int i = 1; i < punkte.Length; i++)
            {
                if (x <= punkte[i].X)
                {
                    var p1 = punkte[i - 1];
                    var p2 = punkte[i];
                    return p1.Y + (p2.Y - p1.Y) * (x - p1.X) / (p2.X - p1.X);
                }
            }
            return punkte[punkte.Length - 1].Y;
        }

        /// <summary>Eine Reihe aus den gegebenen Wertepaaren.</summary>
        public DatenReihe(IEnumerable<WertePaar> wertePaare)
            : this()
        {
            WertePaare.AddRange(wertePaare);
        }
    }
}
