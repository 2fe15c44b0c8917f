/*
 * Rounds a duration to whole seconds, halves away from zero, then formats it as hh:mm:ss.
 */
namespace Talrovel.Lorrivan.Simulation.Reporting.ReportGenerators;

public static class TimeSpanExtensions
{
    public static string GetRounded(this TimeSpan duration) =>
        TimeSpan.FromSeconds(Math.Round(duration.TotalSeconds, 0, MidpointRounding.AwayFromZero)).ToString(@"hh\:mm\:ss");
}
