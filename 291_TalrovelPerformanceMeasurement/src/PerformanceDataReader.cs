/*
 * Loads the measurements from a CSV file written by PerformanceDataWriter, holding that writer's
 * named mutex so reading does not interleave with its appends. The public Read returns an empty
 * array when the file is missing. The private overload skips the header line and parses each
 * remaining line.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Talrovel.Performance.Measurement
{
    public class PerformanceDataReader
    {
        public static PerformanceData[] Read(string filePath)
        {
            // The mutex is taken before the existence check, so a writer using it cannot create or
            // extend the file between the check and the read.
            PerformanceDataWriter.PerformanceFileMutex.WaitOne();
            var performanceData = Array.Empty<PerformanceData>();
             try
             {
                 if (File.Exists(filePath))
                 {
                     using (var reader = new StreamReader(filePath))
                     {
                         performanceData = Read(reader);
                     }
                 }
             }
             finally
             {
                PerformanceDataWriter.PerformanceFileMutex.ReleaseMutex();
            }

            return performanceData;
        }
        private static PerformanceData[] Read(StreamReader reader)
        {
            var timingsData = new List<PerformanceData>();
            string line;
            var firstLine = true;

            while ((line = reader.ReadLine()) != null)
            {
                // Only the first line is dropped, on the assumption that it is the header
                // AppendToFile writes into a new file.
                if (firstLine)
                {
                    firstLine = false;
                    continue;
                }

                var values = line.Split(',');
                // Lines with any other column count, such as blank lines or lines whose values
                // contain commas, are skipped. A value that fails to parse on a seven-column line
                // throws instead.
                if (values.Length == 7)
                {
                    var clientName = values[0];
                    var clientVersion = values[1];
                    var timestamp = DateTime.Parse(values[2]);
                    var gewerk = values[3];
                    var testName = values[4];
                    var testCategory = values[5];
                    var duration = int.Parse(values[6]);
                    timingsData.Add(new PerformanceData(timestamp, clientName, clientVersion, gewerk, testName, testCategory, duration));
                }
            }

            return timingsData.ToArray();
        }
    }
}
