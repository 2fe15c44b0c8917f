using System.Collections.Generic;
using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Services._05_MatchingPipeDivider;

/// <summary>
/// Enthält Informationen über einen Punkt, an dem die matching pipe geteilt wird.
/// Ein DividerInfo Objekt kann mehreren IntersectionInfos (Anbindepunkten) zugeordnet sein.
/// </summary>
internal class DividerInfo
{
    public DividerInfo(IReadOnlyCollection<IntersectionInfo> intersectionInfos,  Point3d position)
    {
        Position = position;
        IntersectionInfos = intersectionInfos;
    }

    /// <summary>
    /// Die IntersectionInfos, die dem DividerInfo Objekt zugeordnet sind.
    /// </summary>
    public IReadOnlyCollection<IntersectionInfo> IntersectionInfos { get; }

    /// <summary>
    /// Der Typ des Dividers.
    /// </summary>
    public DividerType DividerType { get; private set; }

    /// <summary>
    /// Die Position des DividerInfo Objekts.
    /// </summary>
    public Point3d Position { get;  }

    /// <summary>
    /// Legt den Typ des Dividers fest.
    /// </summary>
    public void SetDividerType(DividerType dividerType)
    {
        DividerType = dividerType;
    }
}
