/*
 * Turns raw imported readings into one representative day of per-minute flows. Days without
 * readings spanning the whole day are dropped first; if none remain, the import fails. Next, only
 * the day or days with the highest summed flow are kept. Their flows are scaled to a 60 °C
 * reference, and readings are averaged per minute. The steps must run in this order: normalising
 * mutates the kept objects, and averaging builds new ones from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.KTS.Services.Bedarfsermittlung
{
    public class MesswertAufbereitung
    {
        /// <summary>
        /// Verarbeitet die Messwerte. VerarbeiteMesswerte()
        /// -- Löscht fehlerhafte Messdaten,
        /// -- Normalisiert die Messwerte auf 60 °C
        /// -- Filtert den Tag mit dem maximalen Wasserverbrauch.
        /// -- Zusammenfassen der Messwerte je Minute
        /// </summary>
        /// <param name="records">Liste der Messwerte</param>
        /// <returns>Verarbeitete Messdaten</returns>
        public IEnumerable<Messwert> VerarbeiteMesswerte(IEnumerable<Messwert> records)
        {
            // Evaluating the lazy query once lets the emptiness check and the following steps work
            // on the same materialised list.
            records = LöscheUngültigeMesswerte(records).ToList();

            if (!records.Any())
            {
                throw new InvalidImportFileException(
                    "Es wurden keine Datensätze für einen vollständigen Tag (von 00:01:00 bis 23:59:00 Uhr) gefunden.");
            }

            // Materialising here means NormalisiereMesswerte changes the very objects that
            // VerdichteMesswerte then reads.
            records = FiltereMesswerte(records).ToList();

            NormalisiereMesswerte(records, 60);

            // The returned sequence is lazy and is evaluated when the caller enumerates it.
            records = VerdichteMesswerte(records);

            return records;
        }

        protected IEnumerable<Messwert> FiltereMesswerte(IEnumerable<Messwert> records)
        {
            var tageOhneZeitglättung =
                records.GroupBy(record => record.Datum)
                    .Select(g => new
                    {
                        g.Key,
                        Tagesverbrauch = g.Sum(r => r.Volumenstrom),
                        Records = g
                    })
                    .ToList();

            // Suche nur nach dem Tag mit dem maximalen Verbrauch.
            double maxVerbrauch = tageOhneZeitglättung.Max(r => r.Tagesverbrauch);

            // Exact equality with the maximum keeps every tied day, so the result can span more
            // than one date.
            IEnumerable<Messwert> messwerteOhneZeitglättung =
                tageOhneZeitglättung.Where(day => day.Tagesverbrauch == maxVerbrauch)
                    .SelectMany(day => day.Records,
                        (day, record) => record);

            return messwerteOhneZeitglättung;
        }

        /// <summary>
        /// Löscht ungültige Messwerte, d.H. wenn sie nicht einen vollständigen Tag (00:00:00 - 23:59:00)
        /// umfassen.
        /// </summary>
        /// <param name="records"></param>
        /// <returns></returns>
        protected virtual IEnumerable<Messwert> LöscheUngültigeMesswerte(IEnumerable<Messwert> records)
        {
            var groupedDays =
                records.OrderBy(record => record.Datum)
                    .ThenBy(record => record.Uhrzeit)
                    .GroupBy(record => record.Datum)
                    .Select(g => new
                    {
                        StartZeit = g.First().Uhrzeit,
                        EndeZeit = g.Last().Uhrzeit,
                        AnzahlDerMesswerte = g.Count(),
                        Records = g
                    })
                    .Where(day => day.StartZeit < new TimeSpan(0, 1, 0) && day.EndeZeit >= new TimeSpan(23, 59, 0));

            var filtedRecords =
                groupedDays.SelectMany(day => day.Records,
                    (day, record) => record);

            return filtedRecords;
        }

        protected virtual void NormalisiereMesswerte(IEnumerable<Messwert> records, double referenzTemperatur)
        {
            foreach (var record in records)
            {
                // Scales the flow by temperature / 60. For example, 10 at 45 °C becomes 10 × 45 /
                // 60 = 7.5.
                record.Volumenstrom = record.Volumenstrom*(record.Temperatur/referenzTemperatur);
            }
        }

        protected virtual IEnumerable<Messwert> VerdichteMesswerte(IEnumerable<Messwert> records)
        {
            var messwerteMitZeitVerdichtung =
                records
                    .GroupBy(record => new
                    {
                        record.Datum, record.Uhrzeit.Hours, record.Uhrzeit.Minutes,
                    })
                    .Select(g => new
                    {
                        records = new Messwert
                        {
                            Datum = g.First().Datum,
                            Uhrzeit = new TimeSpan(g.First().Uhrzeit.Hours, g.First().Uhrzeit.Minutes, 0),
                            Volumenstrom = Math.Round(g.Average(r => r.Volumenstrom), 2),
                        },
                        Count = g.Count()
                    })
                    .Where(record => record.records.Volumenstrom > 0)
                    .Select(record => record.records);

            return messwerteMitZeitVerdichtung;
        }
    }
}
