/*
 * Turns a building's demand figure into a mirrored daily draw-off pattern of nine durations Z1 to
 * Z9 in whole minutes and three flow rates R1 to R3. Setting Bedarfskennzahl is the only trigger:
 * it recomputes Entnahmen through ErmittleBedarfsprofil, which uses CalcKu and Fakultät. Gebäude
 * is serialized along with the figure, but nothing here reads it.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Din4708.Bedarfskennzahl;

namespace Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Din4708
{
    public class BedarfsprofilNachDin4708
    {
        private double _bedarfskennzahl;

        public BedarfsprofilNachDin4708()
        {
            // The backing field starts at 0.0, so assigning 1.0 passes the change check and fills
            // Entnahmen; without this Entnahmen would stay null.
            Bedarfskennzahl = 1.0;
            Gebäude = new Gebäude();
        }

        public double Bedarfskennzahl
        {
            get => _bedarfskennzahl;
            set
            {
                // An equal assignment skips the recomputation, so Entnahmen is rebuilt only on a
                // real change.
                if (_bedarfskennzahl != value)
                {
                    _bedarfskennzahl = value;
                    Entnahmen = ErmittleBedarfsprofil(_bedarfskennzahl);
                }
            }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public BedarfNachDin4708 Entnahmen { get; set; }

        public Gebäude Gebäude { get; set; }

        /// <summary>
        /// Returns 1.0 from 1.81 upward; below that it sums the first nine terms of the Maclaurin
        /// series of the error function, 2/sqrt(pi) times (u + sum of (-1)^n u^(2n+1) /
        /// (n!(2n+1))).
        /// </summary>
        private static double CalcKu(double u)
        {
            if (u >= 1.81) return 1.0;

            double z = 0.0;
            for (double n = 1.0; n < 10.0; n++)
                z += Math.Pow(-1, n) * Math.Pow(u, (2 * n) + 1) / (Fakultät((int) n) * ((2 * n) + 1));

            var tPI = 2 / Math.Sqrt(Math.PI);
            return tPI * (u + z);
        }

        /// <summary>
        /// Needs a positive figure, because at 0 the square root is 0 and the divisions and the
        /// logarithm become non-finite. The ratio (1 + sqrtN) / sqrtN recurs throughout; for 1.0 it
        /// is 2, which gives nh = 11640 and f4 = 3.71.
        /// </summary>
        private static BedarfNachDin4708 ErmittleBedarfsprofil(double bedarfskennzahl)
        {
            var sqrtN = Math.Sqrt(bedarfskennzahl);

            const double fT1 = 0.04066666666666666;
            const double fT2 = 0.5998333333333333;

            var ku1 = CalcKu(fT1 * ((1 + sqrtN) / sqrtN));
            var ku2 = CalcKu(fT2 * ((1 + sqrtN) / sqrtN));

            var nh = 5820.0 * bedarfskennzahl * ((1 + sqrtN) / sqrtN); // f2 
            var nl = (0.1938 * Math.Log(bedarfskennzahl)) + 0.8827; // f3

            var f4 = 7.42 * sqrtN / (1 + sqrtN); // f4 Anzahl l/min Wochentag
            var f1 = 5820.0 * ((bedarfskennzahl * ku1) + (sqrtN * ku2));

            var f5 = f1 / 407.05; // f5
            var z3 = (nh - f1) / (162.82 * ((0.2098 * f5) + 11.316)); // f7

            var z1 = (60 * (f4 - nl) / 2) - z3; // f10
            var z2 = (nh - f1) / (162.82 * ((0.693 * f5) + 4.4)); // f8

            var z8 = (((nl * 60) - 10) / 2) - z2; // f9

            var r1 = Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom.FromLtrProMin((0.2098 * f5) + 11.316);
            var r2 = Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom.FromLtrProMin((0.693 * f5) + 4.4);
            var r3 = Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom.FromLtrProMin(f5);

            // The durations mirror around Z5, so Z1/Z9, Z2/Z8, Z3/Z7 and Z4/Z6 share one value
            // each; Math.Round rounds halves to the even number.
            return new BedarfNachDin4708
                   {
                       Z1 = TimeSpan.FromMinutes(Math.Round(z3)),
                       Z2 = TimeSpan.FromMinutes(Math.Round(z1)),
                       Z3 = TimeSpan.FromMinutes(Math.Round(z2)),
                       Z4 = TimeSpan.FromMinutes(Math.Round(z8)),
                       Z5 = TimeSpan.FromMinutes(10.0), // Minimale Stagnation
                       Z6 = TimeSpan.FromMinutes(Math.Round(z8)),
                       Z7 = TimeSpan.FromMinutes(Math.Round(z2)),
                       Z8 = TimeSpan.FromMinutes(Math.Round(z1)),
                       Z9 = TimeSpan.FromMinutes(Math.Round(z3)),
                       R1 = r1,
                       R2 = r2,
                       R3 = r3
                   };
        }

        private static double Fakultät(int n)
        {
            double result = 1;

            for (var i = 1; i <= n; i++) result *= i;

            return result;
        }
    }
}
