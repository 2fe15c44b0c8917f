/*
 * Reads the placed rooms of a Revit document into a room book with a single building and flattens
 * it into UpwBuildingRoom exchange objects. GetRoomBookInfo builds the building, one storey per
 * level, and the rooms, each with a closed outline polygon and a height band in meters.
 * GenerateUpwRooms calls it and copies the names and numbers of building, storey and room into
 * each exchange room.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using CalHydraConnect.DimensioningService.Extensions;
using Talrovel.Api.Upw;
using Talrovel.Common.Domaintypes.Geometrie;

namespace CallHydraConnect.UpwConverter.Services;

/// <summary>
/// Reads the rooms of a Revit model into a room book (one building, its levels as storeys) and
/// hands them on as exchange rooms.
/// </summary>
public class RoomBookService
{
    public List<UpwRoom> GenerateUpwRooms(Document document)
    {
        var upwRooms = new List<UpwRoom>();
        foreach (GebäudeInfo gebäude in GetRoomBookInfo(document).GebäudeList)
        {
            foreach (GeschossInfo geschoss in gebäude.GeschossList)
            {
                foreach (RoomInfo room in geschoss.RoomList)
                {
                    upwRooms.Add(new UpwBuildingRoom(room.RaumName, room.RaumNummer,
                                                     geschoss.GeschossName, geschoss.GetValidOrDefaultGeschossNummer().ToString(),
                                                     gebäude.GebäudeName, gebäude.GetValidOrDefaultGebäudeNummer().ToString(),
                                                     UpwRoomType.BuildingRoom, room.RoomPolygon.ToArray(), room.Zmin, room.Zmax));
                }
            }
        }

        return upwRooms;
    }

    /// <summary>
    /// The storeys are numbered by the height of their levels, from 0; rooms without a boundary are
    /// left out.
    /// </summary>
    public RoomBookInfo GetRoomBookInfo(Document document)
    {
        var roomBookInfo = new RoomBookInfo();
        Room[] rooms = new FilteredElementCollector(document).OfCategory(BuiltInCategory.OST_Rooms)
            .WhereElementIsNotElementType().OfType<Room>().Where(r => r.Level != null).ToArray();
        if (!rooms.Any())
        {
            return roomBookInfo;
        }

        GebäudeInfo gebäude = roomBookInfo.AddGebäude(null, string.Empty, document.Title);
        int geschossNummer = 0;
        // Levels are sorted by ascending elevation, so levels at 0 m, 3 m and -3 m give the
        // basement storey 0 and the ground floor storey 1.
        foreach (var levelRooms in rooms.GroupBy(r => r.Level).OrderBy(g => g.Key.Elevation))
        {
            // The storey is added before its rooms are checked, so a level whose rooms all lack a
            // boundary still appears as an empty storey.
            GeschossInfo geschoss = gebäude.AddGeschoss(geschossNummer, geschossNummer.ToString(), levelRooms.Key.Name);
            geschossNummer++;

            // Revit keeps lengths in feet internally, so the level elevation is converted to give
            // the room's lower bound in meters.
            double zMin = UnitUtils.ConvertFromInternalUnits(levelRooms.Key.Elevation, UnitTypeId.Meters);
            foreach (Room room in levelRooms)
            {
                IList<IList<BoundarySegment>> boundary = room.GetBoundarySegments(new SpatialElementBoundaryOptions());
                if (boundary.Count == 0)
                {
                    continue;
                }

                // Only the first boundary loop is used, and each segment contributes its start
                // point. The first point is appended again to close the ring, so four walls give
                // five points.
                List<UpwPosition> polygon = boundary[0].Select(s => s.GetCurve().GetEndPoint(0).ToUpwPosition()).ToList();
                polygon.Add(polygon[0]);

                // The top is the level elevation plus the room's unbounded height, both in meters;
                // for example 3 m + 2.5 m = 5.5 m.
                double zMax = zMin + UnitUtils.ConvertFromInternalUnits(room.UnboundedHeight, UnitTypeId.Meters);
                geschoss.AddRoom(new RoomInfo(room.Number, room.Name, polygon, zMin, zMax, Fläche.FromFT2(room.Area)));
            }
        }

        return roomBookInfo;
    }
}
