/*
 * Immutable plan-view point whose equality allows small differences; it is used as a disk centre
 * and as the grouping key for overlaps.
 */
using System;

namespace Talrovel.Core.Hydraulic.Validation;

public class Point2d : IEquatable<Point2d>
{
    public double X { get; }
    public double Y { get; }

    public Point2d(double x, double y)
    {
        X = x;
        Y = y;
    }

    public bool Equals(Point2d other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;
        // Each coordinate must differ by strictly less than 0.0001, so (1.00005, 2) equals (1, 2)
        // but (1.0002, 2) does not.
        return AreClose(X, other.X) && AreClose(Y, other.Y);
    }

    private static bool AreClose(double a,
                                 double b)
    {
        return Math.Abs(a - b) < 0.0001;
    }

    public override bool Equals(object obj)
    {
        if (obj is null) return false;
        if (ReferenceEquals(this, obj)) return true;
        if (obj.GetType() != this.GetType()) return false;
        return Equals((Point2d) obj);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            // Equality is tolerant and not transitive, so no coordinate-based hash can agree with it.
            return 0;
        }
    }

    public static bool operator ==(Point2d left, Point2d right)
    {
        return Equals(left, right);
    }

    public static bool operator !=(Point2d left, Point2d right)
    {
        return !Equals(left, right);
    }
}
