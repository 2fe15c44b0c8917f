/*
 * Turns a demand index into a symmetric draw-off profile of three flow rates and nine durations.
 * ErmittleBedarfsprofil derives the total daily volume and the total and peak durations from the
 * index. It uses CalcKu, with Fakultät for the factorials, to get the peak volume, and from that
 * the peak rate and two shoulder rates. The result is the step sequence R1, R2, R3, R2, R1,
 * separated by pauses, with Z1 to Z9 as consecutive spans in minutes.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.KTS.Services.Bedarfsermittlung.Din4708
{
    public class BedarfNachDin4708
    {
        public Volumenstrom R1 { get; set; }

        public Volumenstrom R2 { get; set; }

        public Volumenstrom R3 { get; set; }

        public TimeSpan Z1 { get; set; }

        public TimeSpan Z2 { get; set; }

        public TimeSpan Z3 { get; set; }

        public TimeSpan Z4 { get; set; }

        public TimeSpan Z5 { get; set; }

        public TimeSpan Z6 { get; set; }

        public TimeSpan Z7 { get; set; }

        public TimeSpan Z8 { get; set; }

        public TimeSpan Z9 { get; set; }
    }

    public class BedarfsermittlungNachDin4708
    {
        public BedarfNachDin4708 ErmittleBedarfsprofil(double bedarfskennzahl)
        {
            double wurzel = Math.Sqrt(bedarfskennzahl);
            // For index 1 the root is 1 and faktor is 2, so gesamtBedarf becomes 11640 and
            // gesamtDauer 3.71. The durations here are in hours and are turned into minutes below.
            double faktor = (1 + wurzel) / wurzel;
            double argumentKurz = 0.04066666666666666 * faktor;
            double argumentLang = 0.5998333333333333 * faktor;
            double kuKurz = CalcKu(argumentKurz);
            double kuLang = CalcKu(argumentLang);
            double gesamtBedarf = 5820 * bedarfskennzahl * faktor;
            double spitzenDauer = 0.1938 * Math.Log(bedarfskennzahl) + 0.8827;
            double gesamtDauer = 7.42 * wurzel / (1 + wurzel);
            double spitzenBedarf = 5820 * (bedarfskennzahl * kuKurz + wurzel * kuLang);
            double spitzenRate = spitzenBedarf / 407.05;
            double rate1 = 0.2098 * spitzenRate + 11.316;
            double rate2 = 0.693 * spitzenRate + 4.4;
            double dauer1 = (gesamtBedarf - spitzenBedarf) / (162.82 * rate1);
            // Half of the off-peak time, in minutes, minus the first draw. Z5 takes a fixed 10
            // minutes, which pause2 subtracts before halving.
            double pause1 = 60 * (gesamtDauer - spitzenDauer) / 2 - dauer1;
            double dauer2 = (gesamtBedarf - spitzenBedarf) / (162.82 * rate2);
            double pause2 = (spitzenDauer * 60 - 10) / 2 - dauer2;

            // Durations are rounded to whole minutes while rates stay unrounded. Z6 to Z9 repeat
            // Z4 to Z1, so the profile is mirrored around the 10-minute peak Z5.
            return new BedarfNachDin4708
            {
                R1 = Volumenstrom.FromLtrProMin(rate1),
                R2 = Volumenstrom.FromLtrProMin(rate2),
                R3 = Volumenstrom.FromLtrProMin(spitzenRate),
                Z1 = TimeSpan.FromMinutes(Math.Round(dauer1)),
                Z2 = TimeSpan.FromMinutes(Math.Round(pause1)),
                Z3 = TimeSpan.FromMinutes(Math.Round(dauer2)),
                Z4 = TimeSpan.FromMinutes(Math.Round(pause2)),
                Z5 = TimeSpan.FromMinutes(10),
                Z6 = TimeSpan.FromMinutes(Math.Round(pause2)),
                Z7 = TimeSpan.FromMinutes(Math.Round(dauer2)),
                Z8 = TimeSpan.FromMinutes(Math.Round(pause1)),
                Z9 = TimeSpan.FromMinutes(Math.Round(dauer1))
            };
        }

        /// <summary>
        /// Sums the Taylor series of the error function of u for k up to 9. Once u reaches 1.81,
        /// where the error function is already close to 1, it returns 1 directly.
        /// </summary>
        private double CalcKu(double u)
        {
            if (u >= 1.81)
                return 1;

            double summe = 0;
            for (double k = 1; k < 10; k++)
            {
                summe += Math.Pow(-1, k) * Math.Pow(u, 2 * k + 1) / (Fakultät((int) k) * (2 * k + 1));
            }
            return 2 / Math.Sqrt(Math.PI) * (u + summe);
        }

        private double Fakultät(int n)
        {
            double ergebnis = 1;
            for (int i = 1; i <= n; i++)
            {
                ergebnis *= i;
            }
            return ergebnis;
        }
    }
}
