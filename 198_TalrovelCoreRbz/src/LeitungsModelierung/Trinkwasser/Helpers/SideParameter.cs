/*
 * Carries the geometry for one or two sides of a branch: pipe directions, X and Y positions and a
 * start and end point per side. The side 2 points are optional. HasComponentsOnBothSides is true
 * only when both are set, and the side 2 getters throw otherwise. The remaining helpers pick one
 * of a pair of values by comparing coordinates.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;

public class SideParameter
{
    public CntDirection UpperPipeDirection { get; set; }
    public CntDirection AusfädelungsDirection { get; set; }
    public double StrangXPosition { get; set; }
    public double? StrangXPositionPwhc { get; set; }
    public double AusfädelungsXPosition1 { get; set; }
    public double AusfädelungsYPosition1 { get; set; }
    public double AusfädelungsXPosition2 { get; set; }
    public double AusfädelungsYPosition2 { get; set; }
    public Point3d EndPointSide1 { get; set; }
    public Point3d StartPointSide1 { get; set; }
    public Point3d? EndPointSide2 { get; set; }
    public Point3d? StartPointSide2 { get; set; }
    /// <summary>
    /// Requires both side 2 points. A single side 2 point still counts as one side.
    /// </summary>
    public bool HasComponentsOnBothSides => EndPointSide2 != null && StartPointSide2 != null;

    public Point3d GetUpperPointSide1()
    {
        // A tie in Y goes to EndPointSide1 both here and in GetLowerPointSide1, so with equal Y
        // both methods return the same point.
        return StartPointSide1.Y > EndPointSide1.Y ? StartPointSide1 : EndPointSide1;
    }

    public Point3d GetLowerPointSide1()
    {
        return EndPointSide1.Y <= StartPointSide1.Y ? EndPointSide1 : StartPointSide1;
    }

    /// <summary>
    /// Outer means farther along AusfädelungsDirection: the larger X for Right and the smaller X
    /// for any other direction. For example, X1 = 2 and X2 = 5 give 5 for Right and 2 for Left.
    /// </summary>
    public double GetOuterAusfädelungsXPosition()
    {
        if (AusfädelungsDirection == CntDirection.Right)
        {
            return AusfädelungsXPosition1 > AusfädelungsXPosition2
                ? AusfädelungsXPosition1
                : AusfädelungsXPosition2;
        }

        return AusfädelungsXPosition1 <= AusfädelungsXPosition2
            ? AusfädelungsXPosition1
            : AusfädelungsXPosition2;
    }

    /// <summary>
    /// Mirrors the outer choice. With X1 = 2 and X2 = 5, Right gives 2 and every other direction
    /// gives 5. With equal values, inner and outer return the same number.
    /// </summary>
    public double GetInnerAusfädelungsXPosition()
    {
        if (AusfädelungsDirection == CntDirection.Right)
        {
            return AusfädelungsXPosition1 <= AusfädelungsXPosition2
                ? AusfädelungsXPosition1
                : AusfädelungsXPosition2;
        }

        return AusfädelungsXPosition1 > AusfädelungsXPosition2
            ? AusfädelungsXPosition1
            : AusfädelungsXPosition2;
    }

    /// <summary>
    /// Throws unless both side 2 points are set. Ties in Y go to EndPointSide2, as on side 1.
    /// </summary>
    public Point3d GetUpperPointSide2()
    {
        if (StartPointSide2 == null || EndPointSide2 == null)
        {
            throw new Exception("Side2 Points has no value");
        }

        return StartPointSide2.Value.Y > EndPointSide2.Value.Y ? StartPointSide2.Value : EndPointSide2.Value;
    }

    public Point3d GetLowerPointSide2()
    {
        if (StartPointSide2 == null || EndPointSide2 == null)
        {
            throw new Exception("Side2 Points has no value");
        }

        // Same tie rule as GetUpperPointSide2, so with equal Y both side 2 getters return
        // EndPointSide2.
        return EndPointSide2.Value.Y <= StartPointSide2.Value.Y ? EndPointSide2.Value : StartPointSide2.Value;
    }
}
