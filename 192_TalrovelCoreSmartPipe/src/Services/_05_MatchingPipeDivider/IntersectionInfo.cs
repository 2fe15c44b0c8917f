using Talrovel.Core.SmartPipe.Model;
using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Services._05_MatchingPipeDivider;

/// <summary>
/// Enthält Informationen über einen Anbindepunkt, an dem sich in der matching pipe eine Anbindelinie befindet.
/// </summary>
internal class IntersectionInfo
{
    public IntersectionInfo(Point3d position, bool isMultiAnbindung, SpConnection connection)
    {
        Position = position;
        IsMultiAnbindung = isMultiAnbindung;
        Connection = connection;
    }

    /// <summary>
    /// Die Position des Anbindepunkts.
    /// </summary>
    public Point3d Position { get; }

    /// <summary>
    /// Gibt an, ob das dazugehörige Bauteil ein multi Bauteil ist.
    /// </summary>
    public bool IsMultiAnbindung { get; }

    /// <summary>
    /// Der Anbindepunkt der Anbindelinie.
    /// </summary>
    public SpConnection Connection { get; }
}
