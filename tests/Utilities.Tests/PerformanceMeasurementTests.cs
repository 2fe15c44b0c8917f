/*
 * Writes timing rows with PerformanceDataWriter into a CSV file in a per-test temp folder and
 * reads them back with PerformanceDataReader. The tests also check the reader's row rules and the
 * JSON round trip of PerformanceData. A writer collects durations by category through
 * RegisterDuration and writes them with AppendPerformanceData. The constructor sets up the time
 * zone copy under Mono before any test runs.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Talrovel.Performance.Measurement;
using Xunit;

namespace Utilities.Tests
{
    public class PerformanceMeasurementTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "PerfTests_" + Guid.NewGuid().ToString("N"));

        public PerformanceMeasurementTests()
        {
            Directory.CreateDirectory(_folder);
            // Repeated calls copy the zone file only when it is missing.
            WindowsTimeZoneOnMono.Provide();
        }

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void Durations_are_appended_to_the_csv_file_and_read_back()
        {
            var file = Path.Combine(_folder, "timings.csv");
            var writer = new PerformanceDataWriter("StudioPro", "24.1", "Heizung", "Rohrnetz berechnen");
            writer.RegisterDuration("Laden");
            writer.RegisterDuration("Berechnen");
            writer.AppendPerformanceData(file);

            var data = PerformanceDataReader.Read(file);

            Assert.Equal(new[] { "Laden", "Berechnen" }, data.Select(d => d.TestCategory));
            Assert.All(data, d =>
            {
                // The writer's client name comes back lower-cased.
                Assert.Equal("studiopro", d.ClientName);
                Assert.Equal("24.1", d.ClientVersion);
                Assert.Equal("Heizung", d.Gewerk);
                Assert.Equal("Rohrnetz berechnen", d.TestName);
                Assert.True(d.DurationInMilliseconds >= 0);
            });
        }

        [Fact]
        public void A_second_append_adds_rows_under_the_one_header_and_clears_the_registered_durations()
        {
            var file = Path.Combine(_folder, "timings.csv");
            var writer = new PerformanceDataWriter("c", "1", "Trinkwasser", "t");
            writer.RegisterDuration("a");
            writer.AppendPerformanceData(file);
            // Nothing has been registered since the last append, so this call adds no row. The
            // file ends as the header plus the rows for a and b.
            writer.AppendPerformanceData(file);
            writer.RegisterDuration("b");
            writer.AppendPerformanceData(file);

            var lines = File.ReadAllLines(file);
            Assert.Equal(3, lines.Length);
            Assert.Equal("ClientName,ClientVersion,Timestamp,Gewerk,Testname,Kategorie,DauerInMs", lines[0]);
            Assert.Equal(new[] { "a", "b" }, PerformanceDataReader.Read(file).Select(d => d.TestCategory));
        }

        [Fact]
        public void Without_a_test_name_nothing_is_registered_and_no_file_is_written()
        {
            var file = Path.Combine(_folder, "none.csv");
            // A null test name makes registering and appending do nothing here.
            var writer = new PerformanceDataWriter("c", "1", "g", null);
            writer.RegisterDuration("a");
            writer.AppendPerformanceData(file);

            Assert.False(File.Exists(file));
            // Reading a file that does not exist gives an empty result.
            Assert.Empty(PerformanceDataReader.Read(file));
        }

        [Fact]
        public void Reader_skips_the_first_line_and_rows_without_seven_values()
        {
            var file = Path.Combine(_folder, "mixed.csv");
            // The first line is skipped whatever it holds, even a valid row. Of the rest, only the
            // row with exactly seven values is read, and its timestamp is parsed from yyyy-MM-dd
            // HH:mm:ss text.
            File.WriteAllLines(file, new[]
            {
                "a,b,2024-01-02 03:04:05,g,t,k,1",
                "client,2,2024-01-02 03:04:05,Lueftung,Test,Kat,42",
                "too,short",
                "x,1,2024-01-02 03:04:05,g,t,k,7,extra"
            });

            var data = PerformanceDataReader.Read(file).Single();

            Assert.Equal("Lueftung", data.Gewerk);
            Assert.Equal("Test", data.TestName);
            Assert.Equal(42, data.DurationInMilliseconds);
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), data.TimeStamp);
        }

        [Fact]
        public void Json_form_reads_back_through_the_json_constructor()
        {
            var original = new PerformanceData(new DateTime(2024, 5, 6, 7, 8, 9), "Client", "3", "Abwasser", "Test", "Kat", 12);

            var copy = JsonConvert.DeserializeObject<PerformanceData>(original.ToJson());

            // Equality is checked through the ToString text of both objects.
            Assert.Equal(original.ToString(), copy.ToString());
        }
    }

    /// <summary>
    /// The code looks up the Windows time zone id "W. Europe Standard Time"; Mono on Linux knows
    /// only the IANA ids, so there the zone directory is pointed at a copy of Europe/Berlin under
    /// that name.
    /// </summary>
    internal static class WindowsTimeZoneOnMono
    {
        private const string WindowsId = "W. Europe Standard Time";

        public static void Provide()
        {
            // Nothing needs doing outside Mono, or when the system zone folder already has a file
            // under the Windows id.
            if (Type.GetType("Mono.Runtime") == null || File.Exists(Path.Combine("/usr/share/zoneinfo", WindowsId)))
                return;
            var folder = Path.Combine(Path.GetTempPath(), "UtilitiesTestsZoneInfo");
            Directory.CreateDirectory(folder);
            var target = Path.Combine(folder, WindowsId);
            // The copy lives in one shared temp folder and is made only once, so later runs reuse
            // it.
            if (!File.Exists(target))
                File.Copy("/usr/share/zoneinfo/Europe/Berlin", target, true);
            // TZDIR is set for the whole process and points at a folder holding only this one zone
            // file.
            Environment.SetEnvironmentVariable("TZDIR", folder);
        }
    }
}
