/*
 * Groups room outlines into clusters of rooms that share an east or west wall and returns one
 * cluster record per group. Each polyline room is wrapped in an RbzRoomInfo. GroupConnectedRooms
 * then fills every room's NeighborRooms through SetConnectedRooms and IsSideAboveTheOther, and
 * collects the groups by depth-first walks in GetLinkedSideInfosRekursiv that share the
 * _rekursivProcessedRoomsNeu set, which is reset at the start of each grouping. Afterwards each
 * room gets its cluster number and the name and number fields of its entity, and each group
 * becomes an RbzConnectedRoomsInfo with a combined bounding box.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Rbz.RaumErfassung.Extensions;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Core.Rbz.RaumErfassung.RbzEntity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.RaumErfassung.Services
{
    public class RbzConnectedRoomsInfoFactory
    {
        /// <summary>
        /// Rooms reached by any walk in the current grouping; because the set outlives each single
        /// walk, starting a walk from a room already placed in a group yields an empty list.
        /// </summary>
        HashSet<RbzRoomInfo> _rekursivProcessedRoomsNeu;

        /// <summary>
        /// Entities whose CAD object is not a CadPolyLine get no RbzRoomInfo and appear in neither
        /// result; flattenRbzRoomInfos hands back every room that was wrapped.
        /// </summary>
        public List<RbzConnectedRoomsInfo> CreateConnectedRoomsInfosFromRoomEntities(List<RbzRoomEntity> rbzRoomEntities, out List<RbzRoomInfo> flattenRbzRoomInfos)
        {
            flattenRbzRoomInfos = new List<RbzRoomInfo>();
            foreach (var rbzRoomEntity in rbzRoomEntities)
            {
                var polyline = rbzRoomEntity.GetCadObject() as CadPolyLine;
                if (polyline != null)
                {
                    var boundingBox = polyline.GetBoundingBox();
                    var rbzRoomInfo = new RbzRoomInfo(rbzRoomEntity, boundingBox);
                    flattenRbzRoomInfos.Add(rbzRoomInfo);
                }
            }

            var groupedRoomList = GroupConnectedRooms(flattenRbzRoomInfos);
            // liste enthält Rooms, die einem Raumverbund angehören.
            int raumverbundNummer = 1;

            // Multi-room groups are numbered first with positive numbers, then single rooms with
            // negative ones, all from one counter: groups of sizes 1, 3 and 2 get 3 → 1, 2 → 2 and
            // the single room -3. The returned list still keeps the grouping order.
            foreach (var connectedRbzRooms in groupedRoomList.Where(roomList => roomList.Count > 1).
                Concat(groupedRoomList.Where(roomList => roomList.Count <= 1)))
            {
                foreach (var rbzRoom in connectedRbzRooms)
                {
                    var rbzRoomEntity = rbzRoom.RbzRoomEntity;

                    rbzRoom.RaumverbundNummer = connectedRbzRooms.Count > 1 ? raumverbundNummer : -raumverbundNummer;
                    rbzRoom.RaumName = rbzRoomEntity.RaumName;
                    rbzRoom.RaumNummer = rbzRoomEntity.RaumNummer;
                    rbzRoom.GeschossName = rbzRoomEntity.GeschossName;
                    rbzRoom.GeschossNummer = rbzRoomEntity.GeschossNummer;
                    rbzRoom.GebäudeNummer = rbzRoomEntity.GebäudeNummer;
                    rbzRoom.GebäudeName = rbzRoomEntity.GebäudeName;
                    rbzRoom.AutomaticUpdate = rbzRoomEntity.AutomaticUpdate;
                    rbzRoom.CopyConfigNamesFromRoomEntity(rbzRoomEntity);
                }
                raumverbundNummer++;
            }

            return groupedRoomList.Select(connectedRbzRooms => CreateConnectedRoomsInfosFromEntityInfos(connectedRbzRooms.ToList())).ToList();
        }

        /// <summary>
        /// An empty list yields a null ConnectedBoundingBox; the cast holds because only rooms with
        /// polyline outlines were wrapped.
        /// </summary>
        private RbzConnectedRoomsInfo CreateConnectedRoomsInfosFromEntityInfos(List<RbzRoomInfo> roomEntityInfos)
        {
            BoundingBox boundingBox = null;

            foreach (var roomEntityInfo in roomEntityInfos)
            {
                // The cluster box starts as a separate box taken from the first room's polyline, so
                // growing it with Add leaves that room's own box untouched.
                if (boundingBox == null)
                {
                    boundingBox = ((CadPolyLine)roomEntityInfo.RbzRoomEntity.GetCadObject()).GetBoundingBox();
                }
                else
                {
                    boundingBox.Add(roomEntityInfo.BoundingBox);
                }
            }

            return new RbzConnectedRoomsInfo()
            {
                ConnectedBoundingBox = boundingBox,
                ConnectedRooms = roomEntityInfos
            };
        }


        /// <summary>
        /// Neighbor links must exist before any walk starts, so SetConnectedRooms runs first. Each
        /// start room yields either its whole unvisited group or nothing, and empty results are not
        /// added as groups.
        /// </summary>
        private List<List<RbzRoomInfo>> GroupConnectedRooms(List<RbzRoomInfo> rbzRooms)
        {
            SetConnectedRooms(rbzRooms);
            List<List<RbzRoomInfo>> groupedRbzRooms = new List<List<RbzRoomInfo>>();

            var roomsSortedByNumber = rbzRooms.OrderBy(r => r.NeighborRooms.Count);
            var processedRbzRooms = new HashSet<RbzRoomInfo>();
            _rekursivProcessedRoomsNeu = new HashSet<RbzRoomInfo>();
            foreach (var rbzRoom in roomsSortedByNumber)
            {
                var linkedRbzRooms = GetLinkedSideInfosRekursiv(rbzRoom);
                var notProccessedConnectedRooms = linkedRbzRooms.Except(processedRbzRooms).ToList();
                if (notProccessedConnectedRooms.Any())
                {
                    groupedRbzRooms.Add(notProccessedConnectedRooms);
                }

                foreach (var rbzRoomInfo in linkedRbzRooms)
                {
                    processedRbzRooms.Add(rbzRoomInfo);
                }
            }

            return groupedRbzRooms;
        }

        /// <summary>
        /// Returns the start room followed, depth-first, by every room reachable through
        /// NeighborRooms that no walk has visited yet.
        /// </summary>
        private List<RbzRoomInfo> GetLinkedSideInfosRekursiv(RbzRoomInfo initialRbzRoom)
        {
            if (_rekursivProcessedRoomsNeu.Contains(initialRbzRoom))
            {
                return new List<RbzRoomInfo> { };
            }

            // Marking the room before recursing stops the walk from looping back to it, since
            // neighbor links go both ways.
            _rekursivProcessedRoomsNeu.Add(initialRbzRoom);
            List<RbzRoomInfo> linkedRbzRooms = new List<RbzRoomInfo>() { initialRbzRoom };

            foreach (var neighborRbzRoom in initialRbzRoom.NeighborRooms)
            {
                linkedRbzRooms.AddRange(GetLinkedSideInfosRekursiv(neighborRbzRoom));
            }

            return linkedRbzRooms;
        }

        /// <summary>
        /// Checks every ordered pair of rooms, west side against east side and east against west,
        /// so a link found for one room is also found for the other. North and south sides are
        /// never compared, and Single throws unless a room has exactly one west side and one east
        /// side.
        /// </summary>
        private void SetConnectedRooms(List<RbzRoomInfo> rbzRooms)
        {
            foreach (var rbzRoomInfo in rbzRooms)
            {
                foreach (var roomInfoToCompare in rbzRooms)
                {
                    if (rbzRoomInfo != roomInfoToCompare)
                    {
                        RbzRoomInfo neighborRbzRoom = null;
                        if (IsSideAboveTheOther(rbzRoomInfo.Sides.Single(s => s.SideDirection == SideDirection.West),
                            roomInfoToCompare.Sides.Single(s => s.SideDirection == SideDirection.East)))
                        {
                            neighborRbzRoom = roomInfoToCompare;
                        }


                        if (IsSideAboveTheOther(rbzRoomInfo.Sides.Single(s => s.SideDirection == SideDirection.East),
                            roomInfoToCompare.Sides.Single(s => s.SideDirection == SideDirection.West)))
                        {
                            neighborRbzRoom = roomInfoToCompare;
                        }

                        if (neighborRbzRoom != null && !rbzRoomInfo.NeighborRooms.Contains(neighborRbzRoom))
                        {
                            rbzRoomInfo.NeighborRooms.Add(neighborRbzRoom);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// True only when both segments share their end points within RbzBase.PointTolerance, in
        /// either orientation: (0,0)-(0,5) matches (0,5)-(0,0) but not (0,0)-(0,3), so partly
        /// shared walls do not make rooms neighbors.
        /// </summary>
        private bool IsSideAboveTheOther(RbzSide rbzSide1, RbzSide rbzSide2)
        {
            var startPoint1 = rbzSide1.LineSegment.StartPoint;
            var endPoint1 = rbzSide1.LineSegment.EndPoint;
            var startPoint2 = rbzSide2.LineSegment.StartPoint;
            var endPoint2 = rbzSide2.LineSegment.EndPoint;

            if (startPoint1.IsEqualTo(startPoint2, RbzBase.PointTolerance) &&
                endPoint1.IsEqualTo(endPoint2, RbzBase.PointTolerance))
            {
                return true;
            }

            if (startPoint1.IsEqualTo(endPoint2, RbzBase.PointTolerance) &&
                endPoint1.IsEqualTo(startPoint2, RbzBase.PointTolerance))
            {
                return true;
            }

            return false;
        }
    }
}
