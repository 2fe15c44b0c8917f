/*
 * Decides whether two disks share a point by comparing the distance between their centres with the
 * sum of their radii.
 */
using System;

namespace Talrovel.Core.Hydraulic.Validation;

public static class DiskIntersection
{
    public static bool DoDisksIntersect(Disk disk1, Disk disk2)
    {
        // Touching counts: centres 0.15 apart with radii of 0.075 each give 0.15 <= 0.15, so the
        // result is true.
        if (Distance(disk1.Center, disk2.Center) <= disk1.Radius + disk2.Radius)
        {
            // Die Scheiben überschneiden sich
            return true;
        }      
        // Die Scheiben überschneiden sich nicht
        return false;
    }

    private static double Distance(Point2d p1, Point2d p2)
    {
        var dx = p2.X - p1.X;
        var dy = p2.Y - p1.Y;
        return Math.Sqrt(dx * dx + dy * dy);
    }
}
