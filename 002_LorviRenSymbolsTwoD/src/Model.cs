/*
 * Two enums list the horizontal and vertical text alignment choices; vertical adds a baseline
 * option.
 */
namespace LorviRen.Symbols.TwoD
{
    public enum HorzTextAlign
    {
        left,
        center,
        right
    }
    public enum VertTextAlign
    {
        top,
        center,
        bottom,
        baseLine
    }
}
