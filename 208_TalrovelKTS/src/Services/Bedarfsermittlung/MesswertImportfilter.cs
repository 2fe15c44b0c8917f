/*
 * Imports a semicolon-separated CSV of measured values into one-minute demand intervals. ReadFile
 * parses each data row into a Messwert. The injected MesswertAufbereitung reduces the rows to one
 * representative day per minute. ImportFile then turns each remaining minute into a
 * BedarfsIntervall. Any failure along this path is rewrapped into a user-facing error that names
 * the file and the expected row layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.KTS.Model.BedarfsProfile;
using Microsoft.Practices.ObjectBuilder2;

namespace Talrovel.KTS.Services.Bedarfsermittlung
{
    public class MesswertImportfilter
    {
        private readonly MesswertAufbereitung _MesswertAufbereitung;

        public MesswertImportfilter(MesswertAufbereitung messwertAufbereitung)
        {
            _MesswertAufbereitung = messwertAufbereitung;
        }

        public List<BedarfsIntervall> ImportFile(string fileName)
        {
            try
            {
                var records = ReadFile(fileName);
                records = _MesswertAufbereitung.VerarbeiteMesswerte(records);

                var importedDownloads = new List<BedarfsIntervall>();
                // ForEach here comes from the ObjectBuilder2 extensions. Enumerating the lazy
                // result of VerarbeiteMesswerte at this point runs the per-minute averaging.
                records.ForEach(record =>
                {
                    // The date is dropped and each minute is placed on default(DateTime). For
                    // example, a time of 13:05 becomes the interval 13:05–13:06 with that minute's
                    // averaged flow.
                    importedDownloads.Add(new BedarfsIntervall(default(DateTime) + record.Uhrzeit,
                        default(DateTime) + record.Uhrzeit + new TimeSpan(0, 1, 0),
                        record.Volumenstrom));
                });
                return importedDownloads;
            }
            catch (Exception e)
            {
                // Wraps every failure, including row parse errors and the no-complete-day
                // exception, keeping the cause's message and the original exception.
                throw new InvalidUserOperationException(
                    $"Die Datei '{fileName}' konnte nicht importiert werden. Der benötigte CSV-Satzaufbau ist:\nA;Datum;Uhrzeit;Volumenstrom;Temperatur;\n(Ursache: {e.Message})", e, false);
            }
        }

        internal IEnumerable<Messwert> ReadFile(string fileName)
        {
            // Declared outside the try block so the catch can report the row that failed.
            var row = 0;
            var fileRows = File.ReadAllLines(fileName);
            var records = new List<Messwert>();

            try
            {
                // Starting at index 1 skips the header line. The reported row is this array index,
                // so the first data line is row 1.
                for (row = 1; row < fileRows.Length; row++)
                {
                    var fields = fileRows[row].Split(';');

                    // Lines with fewer than five fields are skipped silently. Field 0 is never
                    // read.
                    if (fields.Length >= 5)
                    {
                        records.Add(new Messwert
                        {
                            Datum = Convert.ToDateTime(fields[1]),
                            Uhrzeit = TimeSpan.Parse(fields[2]),
                            Volumenstrom = Math.Max(0, Convert.ToDouble(fields[3])),
                            Temperatur = Convert.ToDouble(fields[4]),
                        });
                    }
                }
                return records;
            }
            catch (Exception e)
            {
                throw new InvalidUserOperationException(
                    string.Format("Die Zeile '{0}' konnte nicht importiert werden. ({1})", row, e.Message), false);
            }
        }

        internal void WriteFile(IEnumerable<Messwert> records, string fileName)
        {
            // Writes date, time and flow with two decimals, without temperature, to the given name
            // plus ".txt".
            var zeilen = records.Select(record => $"{record.Datum:d};{record.Uhrzeit};{record.Volumenstrom:0.00}");

            File.WriteAllLines(fileName+".txt", zeilen);
        }
    }
}
