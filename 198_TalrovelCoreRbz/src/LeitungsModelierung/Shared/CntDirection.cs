/*
 * Seven CntDirection values; Unspecified is listed first and so is the default zero value.
 */
namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared
{
    public enum CntDirection
    {
        Unspecified,
        Left,
        Right,
        Up,
        Down,
        Horizontal,
        Vertical,
    }
}
