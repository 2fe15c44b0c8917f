/*
 * Time unit choices from Milliseconds to Days, plus Ticks, implicitly numbered from 0.
 */
namespace Talrovel.Common.WPF.Converter;

public enum TimeSpanEinheit
{
    Milliseconds,
    Seconds,
    Minutes,
    Hours,
    Days,
    Ticks
}
