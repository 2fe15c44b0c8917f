/*
 * Holds mutable left and right wall distances, both starting at the value passed in;
 * DefaultWalldistance provides 0.075 for that value.
 */
namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungShared;

public class WallDistances
{
    public const double DefaultWalldistance = 0.075;

    public WallDistances(double initialWallDistance)
    {
        DistanceFromLeftWall = initialWallDistance;
        DistanceFromRightWall = initialWallDistance;
    }

    public double DistanceFromLeftWall { get; set; }
    public double DistanceFromRightWall { get; set; }
}
