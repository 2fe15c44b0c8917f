/*
 * Plan-view circle given by centre and radius; the constructor rejects a negative radius but
 * accepts zero.
 */
using System;

// ReSharper disable InconsistentNaming

namespace Talrovel.Core.Hydraulic.Validation;

public class Disk
{
    public Point2d Center { get; }
    public double  Radius { get; }

    public Disk(Point2d center,
                double  radius)
    {
        Center = center;

        if (radius < 0)
        {
            throw new ArgumentOutOfRangeException(nameof(radius), "Der Radius darf nicht negativ sein");
        }

        Radius = radius;
    }
}
