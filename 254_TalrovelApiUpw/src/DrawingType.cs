// Ignore Spelling: Upw

using Talrovel.Api.Upw;

namespace Talrovel.Api.Upw
{
    /// <summary>
    /// Lists drawing kinds by axis combination; NoneDrawigType comes first, so it is the default
    /// value.
    /// </summary>
    public enum DrawingType
    {
        NoneDrawigType,
        XyDrawingType,
        XzDrawingType,
        XyzDrawingType,
        XDrawingType,
        YDrawingType,
        ZDrawingType
    }
}
