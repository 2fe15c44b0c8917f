/*
 * Extension methods that score and enrich a calculation result. Scoring compares the result's
 * cycle count and price with a target and a cheapest price, and gives invalid results a large
 * finite value. The other methods derive the heating-circuit flow from the generator capacity,
 * render a preview schema, record a failure, and find the longest uninterrupted charging run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Extensions;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.KTS.Contracts;
using Talrovel.KTS.Contracts.Options;
using Talrovel.KTS.Contracts.Options.Model.Dimensionierung.HeizkreisUV;
using Talrovel.KTS.Contracts.Result;
using Talrovel.KTS.Exceptions;
using Talrovel.KTS.Services.BerechnungsErgebnisseInfo;
using IronSoftware.Drawing;

namespace Talrovel.KTS.Extensions
{
    public static class BerechnungsErgebnisExtensions
    {
        /// <summary>
        /// Finite score returned for invalid results.
        /// </summary>
        private const double KostenUngültigeKombimation = 1e9;

        /// <summary>
        /// Berechnet anhand des gegebenen Komfortbedarfs (Taktungen) die Kosten. Es werden Punkte für den Abweichungsgrad einer Kombination von einem vorgegebenen Komfortbedarf und den prozentual aufgeschlagenen Kosten je Kombination berücksichtigt.
        /// </summary>
        /// <param name="ergebnis">Berechnungsergebnis des KTS.</param>
        /// <param name="anzahlSollTaktungen">Gewünschter, tatsächlicher Komfortbedarf.</param>
        /// <param name="minimalPreis">Aktuell kostengünstigste, funktionsfähige Anlagenkombination.</param>
        /// <returns>Punkte.</returns>
        public static double BerechneKosten(this BerechnungsErgebnis ergebnis, int anzahlSollTaktungen, double minimalPreis)
        {
            if(!ergebnis.IsValid)
            {
                // Das ist besser, als Double.MaxValue, da Double.MaxValue immer gesuchtes Minimum wird, wenn mehrere invalid Werte angefragt werden
                return KostenUngültigeKombimation; // Wert dazwischen, kleiner als MaxValue, damit Additionen endlich bleiben.
            }
            else
            {
                // Both terms are percentages, so both divisors must be non-zero. Example: a target
                // of 10 cycles against a result of 12, and a price of 1100 against a minimum of
                // 1000, give 20 + 10 = 30 points.
                var taktungsfehler = (Math.Abs(anzahlSollTaktungen - ergebnis.AnzahlTaktungen) / (double)anzahlSollTaktungen) * 100;
                var preisabweichung = ((ergebnis.Preis - minimalPreis) / minimalPreis) * 100;
                return taktungsfehler + preisabweichung;
            }
        }

        public static Volumenstrom GetHeizkreisVolumenstrom(this BerechnungsErgebnis ergebnis)
        {
            var leistungWärmeErzeugerInW = ergebnis.BerechnungsOptionen.LeistungWärmeErzeuger?.InWatt;
            // The denominator is c·ΔT·ρ with the density taken at 20 °C, so the flow is P /
            // (c·ΔT·ρ). Example: 10 kW with c = 4180 J/(kg·K), ΔT = 20 K and ρ = 998 kg/m³ gives
            // about 1.2e-4 m³/s.
            var kwMalKxDeltaTempMalRo = Wasser.Fluid.SpezifischeWärmekapazitätMittel.WattSecProKgUndKelvin * ergebnis.AuslegungsPrimärkreisSpreizung.InKelvin * Wasser.Fluid.GetDichte(Temperatur.FromGradC(20)).InKgProM3;
            var volumenstromInM3ProSek = leistungWärmeErzeugerInW / kwMalKxDeltaTempMalRo;
            // A missing generator capacity makes the quotient null, and reading Value then throws
            // InvalidOperationException.
            return Volumenstrom.FromM3ProSec(volumenstromInM3ProSek.Value);
        }

        public static AnyBitmap GetPreviewImage(this BerechnungsErgebnis ergebnis)
        {
            var generator =
                new BaugruppenSchemaImageGenerator(ergebnis.BerechnungsOptionen.PrimärkreisOptionen.MitDreiwegeVentil, null);
            return generator.CreateBitmap();
        }

        /// <summary>
        /// A null exception marks the result valid and leaves Info untouched. Required parameters
        /// are copied only from KtsMöglicheVarianteBerechnungsException.
        /// </summary>
        public static void SetException(this BerechnungsErgebnis ergebnis, Exception ex)
        {
            if(ex != null) {
                ergebnis.Info = ex.Message;
            }

            ergebnis.IsValid = ex == null;
            if(ex is KtsMöglicheVarianteBerechnungsException konkrextEx)
            {
                ergebnis.RequiredParameters = konkrextEx.RequiredParameters;
            }
        }

        /// <summary>
        /// Counts runs of consecutive steps in which the accumulated supplied energy strictly
        /// rises, with each step counting as one minute, and keeps the longest run. Example: 0, 1,
        /// 2, 2, 3 gives runs of 2 and 1, so the result is 2 minutes. Fewer than two values, or no
        /// rise at all, give zero.
        /// </summary>
        public static void BerechneLängsteEinzelladung(this BerechnungsErgebnis berechnungsErgebnis)
        {
            var tempList = new List<int>();

            var currentLadeTime = 0;

            var enumerable = berechnungsErgebnis.AkkumulierteZugeführteEnergie as Energie[] ?? berechnungsErgebnis.AkkumulierteZugeführteEnergie.ToArray();
            for (int i = 1; i <= enumerable.Count() - 1; i++)
            {
                if (enumerable.ElementAt(i) > enumerable.ElementAt(i - 1))
                {
                    currentLadeTime++;
                    continue;
                }

                if (currentLadeTime > 0)
                {
                    tempList.Add(currentLadeTime);
                    currentLadeTime = 0;
                }
            }

            // Without this step, a run still open at the last value would be lost.
            if (currentLadeTime > 0)
            {
                tempList.Add(currentLadeTime);
            }

            berechnungsErgebnis.LängsteEinzelLadung = tempList.Any() ? TimeSpan.FromMinutes(tempList.Max()) : TimeSpan.Zero;
        }
    }
}
