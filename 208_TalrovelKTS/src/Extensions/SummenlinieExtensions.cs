/*
 * Fills and evaluates a daily cumulative-energy line at one-minute steps. Draws are added into
 * EntnommeneLeistung, with circulation draws also going into ZirkulationsLeistungen, and supply
 * goes into ZugeführteLeistung. Accumulated energies, buffer charge and two straight lines around
 * the mean-demand line are then derived from these arrays. Minute indices count whole minutes
 * since midnight, with any remainder truncated.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Extensions;
using Talrovel.KTS.Contracts.Result;
using System;
using System.Linq;

namespace Talrovel.KTS.Extensions
{
    public static class SummenlinieExtensions
    {
        public static void AktualisiereEntnahmen(this Summenlinie summenlinie)
        {
            summenlinie.SpitzenLeistung = summenlinie.EntnommeneLeistung.Max();
            // The index of the first minute holding the peak is read as minutes after midnight.
            summenlinie.SpitzenLeistungUhrzeit = new TimeSpan(0, summenlinie.EntnommeneLeistung.ToList().FindIndex(x => x == summenlinie.SpitzenLeistung), 0);
            summenlinie.AkkumulierteEntnommeneEnergie = summenlinie.EntnommeneLeistung.BerechneAkkumulierteEnergie();
        }

        public static void AktualisiereZuführungen(this Summenlinie summenlinie)
        {
            summenlinie.AkkumulierteZugeführteEnergie = summenlinie.ZugeführteLeistung.BerechneAkkumulierteEnergie();
        }

        /// <summary>
        /// Berechnet den mittleren Leistungsbedarf einer Summenlinie.
        /// </summary>
        /// <returns>Leistung.</returns>
        public static Leistung BerechneMittlerenLeistungsBedarf(this Summenlinie summenlinie)
        {
            summenlinie.AkkumulierteEntnommeneEnergie = summenlinie.EntnommeneLeistung.BerechneAkkumulierteEnergie();
            // Total drawn energy divided by one day. Example: 24 kWh drawn gives a mean of 1 kW.
            return summenlinie.AkkumulierteEntnommeneEnergie.Last().GetLeistung(TimeSpan.FromDays(1));
        }

        public static void BerechneObereUndUntereGerade(this Summenlinie summenlinie)
        {
            summenlinie.AktualisiereEntnahmen();
            summenlinie.AktualisiereZuführungen();

            // Zip pairs the arrays minute by minute and stops at the shorter one. Positive values
            // charge the buffer and negative values discharge it.
            summenlinie.PufferLadeLeistung = summenlinie.ZugeführteLeistung.Zip(summenlinie.EntnommeneLeistung, (zufuhr, entnahme) => zufuhr - entnahme).ToArray();

            summenlinie.GespeicherteEnergie = summenlinie.PufferLadeLeistung.BerechneAkkumulierteEnergie().ToList();
            var mittlereLeistung = summenlinie.AkkumulierteEntnommeneEnergie.Last().GetLeistung(TimeSpan.FromDays(1));

            var maxSpeicherLadung = summenlinie.GespeicherteEnergie.Max();
            var minSpeicherLadung = summenlinie.GespeicherteEnergie.Min();

            for (int i = 0; i < Summenlinie.AnzahlIntervalleProTag; i++)
            {
                // Both lines follow mean power times the elapsed fraction of the day. The lower
                // line is shifted by the magnitude of the largest stored energy, and the upper
                // line by the magnitude of the smallest. Both arrays must already hold
                // AnzahlIntervalleProTag entries.
                summenlinie.UntereGerade[i] = mittlereLeistung.GetEnergie(TimeSpan.FromDays(i / (double) Summenlinie.AnzahlIntervalleProTag)) - Energie.FromWattSec(Math.Abs(maxSpeicherLadung.InWattSec));
                summenlinie.ObereGerade[i] = mittlereLeistung.GetEnergie(TimeSpan.FromDays(i / (double) Summenlinie.AnzahlIntervalleProTag)) + Energie.FromWattSec(Math.Abs(minSpeicherLadung.InWattSec));
            }
        }

        public static void EinspeisenLeistung(this Summenlinie summenlinie, Leistung leistung)
        {
            // Replaces the supply array with newly constructed entries, so any earlier supply is
            // discarded.
            summenlinie.ZugeführteLeistung = CreateArray<Leistung>(Summenlinie.AnzahlIntervalleProTag);
            summenlinie.EinspeisenLeistung(new TimeSpan(0, 0, 0), TimeSpan.FromDays(1), leistung);
        }

        public static void EinspeisenLeistung(this Summenlinie summenlinie, TimeSpan uhrzeitVon, TimeSpan uhrzeitBis,
            Leistung leistung)
        {
            // The end index is exclusive and seconds are truncated, so 06:00 to 06:30 fills
            // indices 360 to 389.
            for (int i = GetIndex(uhrzeitVon); i < GetIndex(uhrzeitBis); i++)
            {
                summenlinie.ZugeführteLeistung[i] += leistung;
            }
        }

        /// <summary>
        /// Hinzufügen von Leistung.
        /// </summary>
        /// <param name="summenlinie">Die Summenlinie an welcher Leistung zugefügt werden soll.</param>
        /// <param name="uhrzeitVon">Startzeit.</param>
        /// <param name="uhrzeitBis">Endzeit.</param>
        /// <param name="leistung">Leistungswert.</param>
        /// <param name="isZirkulation">True, wenn es eine Entnahme aus der Zirkulation ist.</param>
        public static void EntnehmeLeistung(this Summenlinie summenlinie, TimeSpan uhrzeitVon, TimeSpan uhrzeitBis,
            Leistung leistung, bool isZirkulation)
        {
            for (var uhrzeit = uhrzeitVon; uhrzeit < uhrzeitBis; uhrzeit = uhrzeit.Add(new TimeSpan(0, 1, 0)))
            {
                var startIndex = GetIndex(uhrzeit);
                var endZeit = uhrzeit.Add(new TimeSpan(0, 1, 0));
                // Minutes that end before the end time get factor 1. The minute reaching or
                // passing the end is weighted by the fraction still inside the interval. Example:
                // 00:00 to 00:02:30 adds the power fully at indices 0 and 1 and half at index 2.
                double multiplikationsFaktor = endZeit < uhrzeitBis
                    ? 1
                    : (1d - (endZeit.Subtract(uhrzeitBis).TotalMinutes)) / (new TimeSpan(0, 0, 1, 0)).TotalMinutes;

                summenlinie.EntnommeneLeistung[startIndex] += leistung.MultiplyBy(multiplikationsFaktor);

                if (isZirkulation)
                {
                    summenlinie.ZirkulationsLeistungen[startIndex] += leistung.MultiplyBy(multiplikationsFaktor);
                }
            }
        }

        private static T[] CreateArray<T>(int size) where T : new()
        {
            var rising = new T[size];

            // Each slot receives its own new instance instead of T's default value.
            for (int i = 0; i < size; i++) rising[i] = new T();

            return rising;
        }

        private static int GetIndex(TimeSpan uhrzeit)
        {
            // Example: 01:30:45 is 90.75 minutes and maps to index 90.
            return (int) (uhrzeit.TotalMinutes / (new TimeSpan(0, 0, 1, 0)).TotalMinutes);
        }
    }
}
