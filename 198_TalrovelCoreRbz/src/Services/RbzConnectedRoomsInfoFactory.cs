/*
 * Turns room entities into groups of touching rooms. Each polyline room gets an RbzRoomInfo with
 * its bounding box. Rooms whose west and east sides coincide are linked as neighbours, and a
 * depth-first walk over those links splits the rooms into connected groups. Each room then gets a
 * group number and copies of its entity's names, and each group is wrapped with the combined
 * bounding box of its rooms. The walk's visited set is instance state, reset on every grouping
 * run.
 */
using Talrovel.Core.Rbz.RbzComponents;
using System.Collections.Generic;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Rbz.Extensions;
using Talrovel.Core.Rbz.RbzEntity;
using Talrovel.Common.Extensions;
using System.Linq;

namespace Talrovel.Core.Rbz.Services
{
    public class RbzConnectedRoomsInfoFactory
    {

        /// <summary>
        /// Visited set shared by GroupConnectedRooms and GetLinkedSideInfosRekursiv. It is replaced
        /// at the start of each grouping run and is null before the first one, so the recursive
        /// method must only be called from there.
        /// </summary>
        HashSet<RbzRoomInfo> _rekursivProcessedRoomsNeu;

        /// <summary>
        /// Entities whose CAD object is not a CadPolyLine get no RbzRoomInfo, so they appear
        /// neither in flattenRbzRoomInfos nor in any group. The out list holds the same objects as
        /// the groups, so it sees the numbers set below.
        /// </summary>
        public List<RbzConnectedRoomsInfo> CreateConnectedRoomsInfosFromRoomEntities(
            List<RbzRoomEntity> rbzRoomEntities, out List<RbzRoomInfo> flattenRbzRoomInfos)
        {
            flattenRbzRoomInfos = new List<RbzRoomInfo>();

            foreach (RbzRoomEntity roomEntity in rbzRoomEntities)
            {
                var cadRoom = roomEntity.GetCadObject() as CadPolyLine;
                if (cadRoom != null)
                {
                    var polyLineBoundingBox = cadRoom.GetBoundingBox();
                    RbzRoomInfo roomEntityInfo = new RbzRoomInfo(roomEntity, polyLineBoundingBox);
                    flattenRbzRoomInfos.Add(roomEntityInfo);
                }
            }

            List<List<RbzRoomInfo>> groupedRbzRooms = GroupConnectedRooms(flattenRbzRoomInfos);

            // Concatenating the two filtered sequences keeps the grouping order within each part
            // and only moves groups of two or more rooms ahead of single rooms.
            List<RbzRoomInfo>[] groupedRoomsWithMoreThanOneElement =
                 groupedRbzRooms.Where(roomList => roomList.Count > 1) //only rooms more than one
                     .Concat(groupedRbzRooms.Where(roomList => roomList.Count <= 1)) // only one room
                    .ToArray();

            // Numbers run 1, 2, 3 over the reordered groups: positive for multi-room groups,
            // negative for single rooms. For group sizes 1, 3, 1, 2 the order becomes 3, 2, 1, 1
            // and the numbers 1, 2, -3, -4.
            int indexForPositivRoomvernundNummer = 1;
            foreach (var groupOfRooms in groupedRoomsWithMoreThanOneElement)
            {
                foreach (var rbzRoomInfo in groupOfRooms)
                {
                    var entity = rbzRoomInfo.RbzRoomEntity;
                    rbzRoomInfo.RaumverbundNummer =
                        groupOfRooms.Count > 1
                            ? indexForPositivRoomvernundNummer
                            : -indexForPositivRoomvernundNummer;
                    rbzRoomInfo.RaumName = entity.RaumName;
                    rbzRoomInfo.RaumNummer = entity.RaumNummer;
                    rbzRoomInfo.EbenenName = entity.EbenenName;
                    rbzRoomInfo.AutomaticUpdate = entity.AutomaticUpdate;
                    rbzRoomInfo.CopyConfigNamesFromRoomEntity(entity);
                }

                indexForPositivRoomvernundNummer++;
            }

            // The result follows groupedRbzRooms, not the reordered array, so its order can differ
            // from the numbering.
            return groupedRbzRooms.Select(
                connectedRbzRooms => CreateConnectedRoomsInfosFromEntityInfos(connectedRbzRooms.ToList())).ToList();
        }

        /// <summary>
        /// Groups passed in are never empty, so the box is taken from the first room; an empty list
        /// would leave ConnectedBoundingBox null.
        /// </summary>
        private RbzConnectedRoomsInfo CreateConnectedRoomsInfosFromEntityInfos(
            List<RbzRoomInfo> roomEntityInfos)
        {
            var connectedRooms = new RbzConnectedRoomsInfo();

            BoundingBox connectedBoundingBox = null;

            foreach (RbzRoomInfo roomEntityInfo in roomEntityInfos)
            {
                if (connectedBoundingBox == null)
                {
                    // The cast holds because only rooms with a CadPolyLine got an RbzRoomInfo. The
                    // first box is read anew from the polyline, and Add is then called on it with
                    // each later room's stored BoundingBox.
                    connectedBoundingBox = ((CadPolyLine)roomEntityInfo.RbzRoomEntity.GetCadObject()).GetBoundingBox();
                }
                else
                {
                    connectedBoundingBox.Add(roomEntityInfo.BoundingBox);
                }
            }

            connectedRooms.ConnectedBoundingBox = connectedBoundingBox;
            connectedRooms.ConnectedRooms = roomEntityInfos;
            return connectedRooms;
        }

        /// <summary>
        /// SetConnectedRooms must run first, since the walk follows NeighborRooms. The visited set
        /// persists across the loop, so a room reached by an earlier walk returns an empty list.
        /// Each room therefore lands in exactly one group, and empty results are dropped. Example:
        /// with A linked to B and C alone, the order C, A, B gives the groups [C] and [A, B].
        /// </summary>
        private List<List<RbzRoomInfo>> GroupConnectedRooms(List<RbzRoomInfo> rbzRooms)
        {
            SetConnectedRooms(rbzRooms);

            var linkedEntityGroups = new List<List<RbzRoomInfo>>();

            // OrderBy is stable and ascending, so rooms with fewer neighbours start their walks
            // first and ties keep list order.
            var orderedRbzRooms = rbzRooms.OrderBy(r => r.NeighborRooms.Count);

            HashSet<RbzRoomInfo> usedEntities = new HashSet<RbzRoomInfo>();
            _rekursivProcessedRoomsNeu = new HashSet<RbzRoomInfo>();

            // Ordnen aufsteigend nach Anzahl der Verknüpfungen

            foreach (var rbzRoom in orderedRbzRooms)
            {
                List<RbzRoomInfo> currentLinkedRbzRoomGroup = GetLinkedSideInfosRekursiv(rbzRoom);
                List<RbzRoomInfo> currentRbzRoomGroup =
                    currentLinkedRbzRoomGroup.Except(usedEntities).ToList();
                if (currentRbzRoomGroup.Any())
                {
                    linkedEntityGroups.Add(currentRbzRoomGroup);
                }

                foreach (var linkedRbzRoom in currentLinkedRbzRoomGroup)
                {
                    usedEntities.Add(linkedRbzRoom);
                }
            }

            return linkedEntityGroups;

        }

        /// <summary>
        /// Depth-first walk that returns the start room and, recursively, every neighbour not yet
        /// visited. A room already visited, in this walk or an earlier one, yields an empty list,
        /// which also ends cycles such as A-B-A.
        /// </summary>
        private List<RbzRoomInfo> GetLinkedSideInfosRekursiv(RbzRoomInfo initialRbzRoom)
        {

            if (_rekursivProcessedRoomsNeu.Contains(initialRbzRoom))
            {
                return new List<RbzRoomInfo>();
            }

            _rekursivProcessedRoomsNeu.Add(initialRbzRoom);
            List<RbzRoomInfo> linkedRbzRooms = new List<RbzRoomInfo>
            {
                initialRbzRoom
            }; // create a list with the first linkedSide reference in it.

            foreach (RbzRoomInfo neighborRbzRoom in initialRbzRoom.NeighborRooms)
            {
                linkedRbzRooms.AddRange(GetLinkedSideInfosRekursiv(neighborRbzRoom));
            }

            return linkedRbzRooms;
        }

        /// <summary>
        /// Fills each room's NeighborRooms by comparing every ordered pair, n*(n-1) comparisons for
        /// n rooms. Only the west side of one room against the east side of the other, and east
        /// against west, are tested, so rooms touching only at north or south sides stay unlinked.
        /// Both orders of a pair run the same two tests, so the links are symmetric.
        /// </summary>
        private void SetConnectedRooms(List<RbzRoomInfo> rbzRooms)
        {

            foreach (var roomEntityInfo in rbzRooms)
            {
                foreach (RbzRoomInfo otherRoomEntityInfo in rbzRooms)
                {
                    if (roomEntityInfo == otherRoomEntityInfo)
                        continue;

                    RbzRoomInfo neighborRbzRoom = null;

                    //Condition to check if the two boundingbox is linked 
                    var westSide = roomEntityInfo.Sides.Single(s => s.SideDirection == SideDirection.West);
                    var eastSide = otherRoomEntityInfo.Sides.Single(s => s.SideDirection == SideDirection.East);

                    if (IsSideAboveTheOther(westSide, eastSide))
                    {
                        neighborRbzRoom = otherRoomEntityInfo;
                    }

                    westSide = roomEntityInfo.Sides.Single(s => s.SideDirection == SideDirection.East);
                    eastSide = otherRoomEntityInfo.Sides.Single(s => s.SideDirection == SideDirection.West);

                    if (IsSideAboveTheOther(westSide, eastSide))
                    {
                        neighborRbzRoom = otherRoomEntityInfo;
                    }

                    // Both tests set the same variable, so a pair adds at most one link, and
                    // Contains skips a room already listed.
                    if (neighborRbzRoom != null && !roomEntityInfo.NeighborRooms.Contains(neighborRbzRoom))
                    {
                        roomEntityInfo.NeighborRooms.Add(neighborRbzRoom);
                    }
                }
            }
        }

        /// <summary>
        /// True only when both segments have the same two end points within RbzBase.PointTolerance,
        /// in either direction; partial overlaps do not count. With a tolerance below 1,
        /// (0,0)-(0,5) matches (0,5)-(0,0) but not (0,0)-(0,4).
        /// </summary>
        private bool IsSideAboveTheOther(RbzSide rbzSide1, RbzSide rbzSide2)
        {
            Teigha.Geometry.Point3d s1p1 = rbzSide1.LineSegment.StartPoint;
            Teigha.Geometry.Point3d s1p2 = rbzSide1.LineSegment.EndPoint;
            Teigha.Geometry.Point3d s2p1 = rbzSide2.LineSegment.StartPoint;
            Teigha.Geometry.Point3d s2p2 = rbzSide2.LineSegment.EndPoint;

            if (s1p1.IsEqualTo(s2p1, RbzBase.PointTolerance) &&
                s1p2.IsEqualTo(s2p2, RbzBase.PointTolerance))
                return true;

            if (s1p1.IsEqualTo(s2p2, RbzBase.PointTolerance) &&
                s1p2.IsEqualTo(s2p1, RbzBase.PointTolerance))
                return true;

            return false;
        }
    }
}
