using Talrovel.Core.SmartPipe.Model;
using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Services._05_MatchingPipeDivider;

/// <summary>
/// Enthält Informationen über einen Schnittpunkt, an dem die matching pipe geschnitten wird.
/// </summary>
internal class LineCutterInfo
{
    public LineCutterInfo(Point3d position, CutterType cutterType)
    {
        Position = position;
        CutterType = cutterType;
    }

    /// <summary>
    /// Der Typ des Schnitts.
    /// </summary>
    public CutterType CutterType { get; }

    /// <summary>
    /// Die Position, an der der Schnitt erfolgt.
    /// </summary>
    public Point3d Position { get; }
}
