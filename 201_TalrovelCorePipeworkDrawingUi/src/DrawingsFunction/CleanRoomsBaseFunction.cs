/*
 * Cleans up the rooms of one trade (GewerkId) that are flagged for automatic update. It reads room
 * entities from the handles given by GetRoomEntityHandlesToUpdate and groups them into
 * connected-room infos. It then builds a room from each group. For rooms flagged AutomaticUpdate,
 * it removes the room labels inside the room's bounding box and then runs the room clean-up.
 * CleanRoomsFunction calls ExecuteBase inside its undo block and block-cache section.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Rbz.RaumErfassung;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Core.Rbz.RaumErfassung.RbzEntity;
using Talrovel.Core.Rbz.RaumErfassung.Services;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public abstract class CleanRoomsBaseFunction: RoomBaseFunction
    {
        protected CleanRoomsBaseFunction(ICadEditor cadEditor, IEnumerable<RbzRoomInfo> selectedRoomInfos, GewerkId gewerkId)
            : base(cadEditor, selectedRoomInfos, gewerkId)
        {
        }

        public void ExecuteBase()
        {
            // The same trade-specific CAD layer ids go to both the rooms factory and CleanUpRoom,
            // so room building and clean-up use one layer set.
            var acceptableLayers = LogicalLayers.Instance.GetGewerkSpecificLayers(GewerkId).Select(l => l.CadLayerID).ToArray();
            var entityFactory = new RbzRoomEntityFactory(Drawing);

            var roomsFactory = new RbzRoomsFactory(Drawing, acceptableLayers, ComponentRepository.DefaultInstance);
            var connectedRoomsInfoFactory = new RbzConnectedRoomsInfoFactory();
            var roomCleanUpService = new RbzRoomCleanUpService(Drawing);

            var roomEntityHandlesToUpdate = GetRoomEntityHandlesToUpdate();
            var roomEntities = entityFactory.CreateRbzRoomEntities(false, roomEntityHandlesToUpdate).ToList();

            // roomInfos comes back as an out value but is not used here; only the grouped infos
            // drive the loop.
            var connectedRoomInfos = connectedRoomsInfoFactory.CreateConnectedRoomsInfosFromRoomEntities(roomEntities, out var roomInfos);
            // With no connected rooms there is nothing to clean, so the label clean-up service is
            // never created.
            if(!connectedRoomInfos.Any())
                return;

            var beschriftungsCleanUpService = new RbzBeschriftungsCleanUpService(Drawing);

            foreach (var connectedRoomInfo in connectedRoomInfos)
            {
                var room = roomsFactory.CreateRbzRoom(connectedRoomInfo);

                // Rooms without AutomaticUpdate are still built by the factory but are left
                // unchanged.
                if (room.RbzRoomInfo.AutomaticUpdate)
                {
                    // Labels inside the bounding box are removed before the room clean-up runs.
                    beschriftungsCleanUpService.EntferneRaumbeschriftungen(room.BoundingBox);

                    roomCleanUpService.CleanUpRoom(room, acceptableLayers, GewerkId);
                }
            }
        }
    }
}
