/*
 * Imports semicolon-separated meter readings and turns them into one-minute demand intervals.
 * MesswertImportfilter reads the file and hands the readings to MesswertAufbereitung, which keeps
 * only complete days and picks the day or days with the largest summed flow. It then scales each
 * flow by temperature relative to 60, averages the readings within each minute and drops
 * non-positive results. Each surviving minute becomes a BedarfsIntervall, and any failure is
 * rewrapped in a message that states the expected record layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Normiert;
using Talrovel.KTS.Contracts.Options.Model.BedarfsProfile;

namespace Talrovel.KTS.Bedarfsermittlung.Normiert;

[Serializable]
public class InvalidImportFileException : Exception
{
	public InvalidImportFileException(string message) : base(message) { }
}

public class MesswertAufbereitung
{
	public IEnumerable<Messwert> VerarbeiteMesswerte(IEnumerable<Messwert> records)
	{
		// ToList materializes the deferred query, so Any and the later steps do not re-run the
		// grouping.
		records = LöscheUngültigeMesswerte(records).ToList();

		if (!records.Any())
			throw new InvalidImportFileException("Es wurden keine Datensätze für einen vollständigen Tag (von 00:01:00 bis 23:59:00 Uhr) gefunden.");

		records = FiltereMesswerte(records).ToList();
		// Changes the records in place; VerdichteMesswerte sees the scaled values because it reads
		// the same list of objects.
		NormalisiereMesswerte(records, 60);
		records = VerdichteMesswerte(records);
		return records;
	}

	protected IEnumerable<Messwert> FiltereMesswerte(IEnumerable<Messwert> records)
	{
		var days = (from g in records
				   group g by g.Datum into g
				   select new
				   {
					   Day = g.Key,
					   Tagesverbrauch = g.Sum(r => r.Volumenstrom),
					   Records = g
				   }).ToList();

		// Max would throw on an empty sequence; the emptiness check in VerarbeiteMesswerte runs
		// first.
		var maxVerbrauch = days.Max(r => r.Tagesverbrauch);

		// On a tie, all days sharing the maximum are kept, so the result can hold readings from
		// more than one date.
		var result = from day in days
					 where day.Tagesverbrauch == maxVerbrauch
					 from record in day.Records
					 select record;

		return result;
	}

	/// <summary>
	/// A day counts as complete only if its earliest reading is before 00:01:00 and its latest
	/// at or after 23:59:00.
	/// </summary>
	protected virtual IEnumerable<Messwert> LöscheUngültigeMesswerte(IEnumerable<Messwert> records)
	{
		// Sorting before grouping makes First and Last the earliest and latest time within each
		// day.
		var days = from g in (from record in records orderby record.Datum, record.Uhrzeit group record by record.Datum)
				   select new
				   {
					   Day = g.Key,
					   Startzeit = g.First().Uhrzeit,
					   Endezeit = g.Last().Uhrzeit,
					   AnzahlDatensätze = g.Count(),
					   Records = g
				   };

		return from day in days
			   where day.Startzeit < new TimeSpan(0, 1, 0) && day.Endezeit >= new TimeSpan(23, 59, 0)
			   from record in day.Records
			   select record;
	}

	protected virtual void NormalisiereMesswerte(IEnumerable<Messwert> records, double referenzTemperatur)
	{
		foreach (var record in records)
			record.Volumenstrom *= record.Temperatur / referenzTemperatur;
	}

	protected virtual IEnumerable<Messwert> VerdichteMesswerte(IEnumerable<Messwert> records)
	{
		var result = from g in records
					 group g by new
					 {
						 g.Datum,
						 Uhrzeit = new TimeSpan(g.Uhrzeit.Hours, g.Uhrzeit.Minutes, 0)
					 }
					 into g
					 select new Messwert
					 {
						 Datum = g.First().Datum,
						 Uhrzeit = new TimeSpan(g.First().Uhrzeit.Hours, g.First().Uhrzeit.Minutes, 0),
						 Volumenstrom = Math.Round(g.Average(r => r.Volumenstrom), 2)
					 };

		return result.Where(record => record.Volumenstrom > 0);
	}
}

public class MesswertImportfilter
{
	private readonly MesswertAufbereitung _messwertAufbereitung;

	public MesswertImportfilter(MesswertAufbereitung messwertAufbereitung)
	{
		_messwertAufbereitung = messwertAufbereitung;
	}

	public List<BedarfsIntervall> ImportFile(string fileName)
	{
		try
		{
			var records = ReadFile(fileName);
			records = _messwertAufbereitung.VerarbeiteMesswerte(records);

			// convert to BedarfsIntervalle
			var bedarfsIntervalle = new List<BedarfsIntervall>();

			foreach (var messwert in records)
			{
				// new DateTime() anchors the time of day to the minimum date, and Datum is
				// discarded; each interval spans exactly one minute from the reading's time.
				bedarfsIntervalle.Add(new BedarfsIntervall(new DateTime() + messwert.Uhrzeit, new DateTime() + messwert.Uhrzeit + new TimeSpan(0, 1, 0), messwert.Volumenstrom));
			}

			return bedarfsIntervalle;
		}
		catch (Exception ex)
		{
			// The caught exception stays attached as the InnerException.
			throw new InvalidOperationException(string.Format("Die Datei '{0}' konnte nicht importiert werden. Der benötigte CSV-Satzaufbau ist:\nA;Datum;Uhrzeit;Volumenstrom;Temperatur;\n(Ursache: {1})", fileName, ex.Message), ex);
		}
	}

	internal IEnumerable<Messwert> ReadFile(string fileName)
	{
		var n = 0;
		var lines = File.ReadAllLines(fileName);


		var records = new List<Messwert>();

		try
		{
			// Starts at index 1 to skip the first line as a header, and lines with fewer than five
			// fields are skipped without error. n is declared outside the loop so the catch can
			// report it; the file's line number is n + 1.
			for (n = 1; n < lines.Length; n++)
			{
				var parts = lines[n].Split(';');

				if (parts.Length >= 5)
				{
					// Negative flows are clamped to 0. Convert parses dates and numbers with the
					// current culture.
					records.Add(new Messwert
					{
						Datum = Convert.ToDateTime(parts[1]),
						Uhrzeit = TimeSpan.Parse(parts[2]),
						Volumenstrom = Math.Max(0, Convert.ToDouble(parts[3])),
						Temperatur = Convert.ToDouble(parts[4])
					});
				}
			}

			return records;
		}
		catch (Exception ex)
		{
			throw new InvalidOperationException(string.Format("Die Zeile '{0}' konnte nicht importiert werden. ({1})", n, ex.Message));
		}
	}

	internal void WriteFile(IEnumerable<Messwert> records, string fileName)
	{
		var lines = from record in records
					select string.Format("{0:d};{1};{2:0.00}", record.Datum, record.Uhrzeit, record.Volumenstrom);

		// The name gets ".txt" appended; each line holds date, time and flow with two decimals,
		// without temperature.
		File.WriteAllLines(fileName + ".txt", lines);
	}
}
