/*
 * Runs an action and writes its start time, end time and measured duration to Trace.
 */
namespace Talrovel.KTS.Material
{
    internal static class PerformanceLogger
    {
        public static void Log(string taskName, System.Action action)
        {
            var start = System.DateTime.Now;
            System.Diagnostics.Trace.WriteLine($"* Start {taskName}: {start.ToLongTimeString()}.");
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();

            action();

            stopwatch.Stop();
            var end = System.DateTime.Now;

            // The duration comes from the Stopwatch rather than end minus start, and prints with
            // one decimal, e.g. 2.345 s shows as 2.3s. If the action throws, no end line is
            // written.
            var durationInSeconds = stopwatch.Elapsed.TotalSeconds;
            System.Diagnostics.Trace.WriteLine($"* Ende  {taskName}: {end.ToLongTimeString()} = {durationInSeconds:F1}s.");
        }
    }
}
