/*
 * Gives rooms and roof drainage areas a flat outline built from their area points, used for the
 * area and for point-in-outline tests. Drainage-area tests compare only X and Y. Room tests also
 * require the point's Z to lie between the room's ZMin and ZMax, or treat a two-point room as a
 * box in the X-Z plane.
 */
using System.Windows.Media.Media3D;

using Talrovel.Api.Upw;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Teigha.Geometry;
using Point3d = Teigha.Geometry.Point3d;

namespace Talrovel.Core.Upw.CadApi.Extensions;

public static class UpwRoomExtensions
{
    public static Fläche GetArea(this UpwRoom upwRoom)
    {
        // The outline's area is taken as square metres.
        return Fläche.FromM2(upwRoom.GetCadPolyLine().GetArea());
    }

    public static CadPolyLine GetCadPolyLine(this UpwRoom upwRoom)
    {
        return new CadPolyLine(upwRoom.AreaPoints.Select(ap => new Point3d(ap.X, ap.Y, 0.0)).ToArray()); 
    }

    public static readonly Tolerance Tolerance                = new(0.001, 0.001);

    public static bool IsPositionInsideEntwässerungsfläche(this UpwRoom roofArea, UpwPosition position)
    {
        Point3D pos = new Point3D(position.X, position.Y, position.Z);
        return roofArea.IsPointInsideEntwässerungsfläche(pos);
    }

    public static bool IsPointInsideEntwässerungsfläche(this UpwRoom roofArea, Point3D position)
    {
        CadPolyLine cpl = GetCadPolyLine(roofArea);
        // Z is dropped, so height is not checked for drainage areas.
        Point3d pos = new Point3D(position.X, position.Y, 0).AsPoint3d();
        if (cpl.IsPointInside(pos, Tolerance))
        {
            return true;
        }

        return false;
    }

    public static bool IsPointInsideRoom(this UpwRoom room, Point3D position)
    {
        int pointCount = room.AreaPoints.Length;

        switch (pointCount)
        {
            case 2:
                // Two area points give a box that spans their X values and ZMin to ZMax; the
                // position's Y is ignored.
                Point3d posPlain = new Point3d(position.X, position.Z, 0);
                var bb = new BoundingBox(new Point3d(room.AreaPoints[0].X, room.ZMin, 0), new Point3d(room.AreaPoints[1].X, room.ZMax, 0));
                return bb.IsPointInside(posPlain, Tolerance.Global);

            case >= 3:
                Point3d posTwoDimensional = new Point3d(position.X, position.Y, 0);
                var zCoord = position.Z;
                Point3d[] array              = new Point3d[pointCount];

                for (int i = 0; i < pointCount; i++)
                {
                    // A Z outside ZMin to ZMax returns false before the outline test.
                    if (zCoord > room.ZMax || zCoord < room.ZMin)
                    {
                        return false;
                    }

                    array[i] = new Point3d(room.AreaPoints[i].X, room.AreaPoints[i].Y, 0.0);
                }

                return new PolylineCurve3d(new Point3dCollection(array)).IsPointInside(posTwoDimensional, Tolerance);
            default:
                // Zero or one area point throws.
                throw new NotImplementedException("IsPointInsideRoom: ungültige Anzahl von Scheitelpunkten");
        }
    }
}
