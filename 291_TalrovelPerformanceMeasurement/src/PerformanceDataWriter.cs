/*
 * Times consecutive steps of one test with a stopwatch, buffers each lap as a PerformanceData,
 * then appends the buffer as CSV lines to a shared file. Call RegisterDuration after each step and
 * AppendPerformanceData to flush. Both restart the stopwatch, so each duration covers the time
 * since the previous call or since construction. File access goes through a named system mutex
 * that PerformanceDataReader also uses.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Talrovel.Performance.Measurement
{
    public class PerformanceDataWriter
    {
        internal static readonly Mutex PerformanceFileMutex = new Mutex(false, "PerformanceCsvFileMutex");
        private readonly string _clientName;
        private readonly string _clientVersion;
        private readonly string _gewerk;
        private readonly string _testName;
        private readonly List<PerformanceData> _performanceData;
        private readonly Stopwatch _stopwatch;
        private static readonly string CsvHeader = "ClientName,ClientVersion,Timestamp,Gewerk,Testname,Kategorie,DauerInMs";

        public PerformanceDataWriter(string clientName, string clientVersion, string gewerk, string testName)
        {
            _clientName = clientName;
            _clientVersion = clientVersion;
            _gewerk = gewerk;
            _testName = testName;
            _performanceData = new List<PerformanceData>();
            _stopwatch = new Stopwatch();
            _stopwatch.Start();
        }

        public void RegisterDuration(string testCategory)
        {
            // A writer without a test name records nothing and leaves the stopwatch running.
            if (_testName == null)
            {
                return;
            }

            var elapsedMilliseconds = _stopwatch.ElapsedMilliseconds;
            _performanceData.Add(new PerformanceData(_clientName, _clientVersion, _gewerk, _testName, testCategory, elapsedMilliseconds));
            // Restarting after each lap makes durations incremental: calls at 120 ms and 300 ms
            // after construction record 120 and 180.
            _stopwatch.Restart();
        }

        public void AppendPerformanceData(string csvFileName)
        {
            if (_performanceData.Any())
            {
                var stringBuilder = new StringBuilder(); 
                foreach (var performanceData in _performanceData)
                {
                    stringBuilder.Append(performanceData?.ToString() + Environment.NewLine);
                }

                AppendToFile(csvFileName, stringBuilder.ToString());
            }

            // Clearing after the write keeps each entry from being appended twice.
            _performanceData.Clear();
            _stopwatch.Restart();
        }

        private static void AppendToFile(string filePath, string content)
        {
            PerformanceFileMutex.WaitOne();
            try
            {
                // The header is written only when the file is new. Holding the mutex keeps two
                // writers from both adding it.
                if (!File.Exists(filePath))
                {
                    File.AppendAllText(filePath, CsvHeader + Environment.NewLine );
                }
                File.AppendAllText(filePath, content);
            }
            finally
            {
                PerformanceFileMutex.ReleaseMutex();
            }
        }
    }
}
