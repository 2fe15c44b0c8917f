/*
 * Rewrites a UpwDocument into the target form described by an upwmap. Each component's symbol id
 * and each connection id are translated through the map's tables, while component ids, media,
 * positions, heights and data pass through unchanged. Rooms are rebuilt one by one. The new
 * document gets the map's target id as its version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Upw;

namespace Talrovel.Api.Upw.Mapping
{
    public class UpwMapProcessor
    {
        private readonly upwmap _upwmap;
        public UpwMapProcessor(upwmap upwmap)
        {
            _upwmap = upwmap;
        }

        public UpwDocument Map(UpwDocument sourceUpw)
        {
            // A document with no version is accepted; only a version that differs from the map's
            // source id is rejected.
            if (sourceUpw.Version != null && sourceUpw.Version != _upwmap.sourceId)
            {
                throw new Exception("Das Ursprungsdokument entspricht nicht der erwarteten Version.");
            }

            var components = new List<UpwComponent>();
            foreach (var sourceUpwComponent in sourceUpw.Components)
            {
                var connections = new List<UpwConnection>();
                // Single throws when a symbol id has no mapping or more than one, so every source
                // symbol must appear exactly once in componentmapping.
                var componentmap = _upwmap.componentmapping.Single(m => m.sourceId == sourceUpwComponent.SymbolId);
                foreach (var upwConnection in sourceUpwComponent.Connections)
                {
                    // Each connection id must also map exactly once within its component's
                    // mapping; one missing entry aborts the whole call.
                    var targetId = componentmap.connectionmapping.Single(m => m.sourceId == upwConnection.Id).targetId;
                    connections.Add(new UpwConnection(targetId, upwConnection.Position, upwConnection.Geoheight));
                }

                // A null target id keeps the source symbol id, so an entry can exist only to
                // translate connection ids.
                components.Add(new UpwComponent(sourceUpwComponent.Id, componentmap.targetId ?? sourceUpwComponent.SymbolId, sourceUpwComponent.Medium, connections.ToArray(), sourceUpwComponent.Data));
            }

            var rooms = new List<UpwRoom>();
            // A null room list yields an empty room array instead of an exception.
            foreach (var upwRoom in sourceUpw.Rooms ?? Enumerable.Empty<UpwRoom>())
            {
                // This check comes first so the floor and building fields are kept; the plain
                // UpwRoom copy would drop them.
                if (upwRoom is UpwBuildingRoom upwBuildingRoom)
                {
                    rooms.Add(new UpwBuildingRoom(upwBuildingRoom.Name, upwBuildingRoom.Id, upwBuildingRoom.FloorName, upwBuildingRoom.FloorId, upwBuildingRoom.BuildingName, upwBuildingRoom.BuildingId, upwRoom.RoomType, upwRoom.AreaPoints.ToArray(), upwRoom.ZMin, upwRoom.ZMax));
                }
                else
                {
                    rooms.Add(new UpwRoom(upwRoom.Name, upwRoom.Id, upwRoom.RoomType, upwRoom.AreaPoints.ToArray(), upwRoom.ZMin, upwRoom.ZMax));
                }
            }

            var targetUpw = new UpwDocument(components.ToArray(), null, _upwmap.targetId, rooms.ToArray());
            return targetUpw;
        }
    }
}
