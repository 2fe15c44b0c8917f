/*
 * Base class for room functions that expands a room selection to every room reachable through
 * neighbour links and provides the handles of those rooms.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using System.Linq;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;

public abstract class RoomBaseFunction : DrawingFunction
{
    protected readonly GewerkId GewerkId;
    protected readonly List<RbzRoomInfo>? RoomsToUpdate;
    protected const string Textlayer = "DEND_A_Raumbeschriftung";

    protected RoomBaseFunction(ICadEditor cadEditor, IEnumerable<RbzRoomInfo>? selectedRoomInfos, GewerkId gewerkId) : base(cadEditor)
    {
        GewerkId = gewerkId;
        // A null selection leaves RoomsToUpdate null, and GetRoomEntityHandlesToUpdate then
        // returns null as well. An empty selection gives an empty list instead.
        if (selectedRoomInfos is null)
        {
            RoomsToUpdate = null;
            return;
        }

        RoomsToUpdate = new List<RbzRoomInfo>();
        AddRoomsToUpdateRekursiv(selectedRoomInfos);
    }

    private void AddRoomsToUpdateRekursiv(IEnumerable<RbzRoomInfo> roomInfos)
    {
        foreach (var selectedRoomInfo in roomInfos)
        {
            if (!RoomsToUpdate!.Contains(selectedRoomInfo))
            {
                RoomsToUpdate.Add(selectedRoomInfo);
            }

            // Where is evaluated lazily, so each neighbour is checked against the list only when
            // the loop reaches it, after earlier recursive calls may already have added it.
            // Neighbours already in the list are not entered again, which stops cycles between
            // neighbouring rooms.
            var neighbourRooms = selectedRoomInfo.NeighborRooms.Where(n => !RoomsToUpdate.Contains(n));
            AddRoomsToUpdateRekursiv(neighbourRooms);
        }
    }

    protected IEnumerable<string>? GetRoomEntityHandlesToUpdate()
    {
        // Rooms whose handle is null, empty or whitespace are left out.
        return RoomsToUpdate?.Where(selectedRoomInfo => !string.IsNullOrWhiteSpace(selectedRoomInfo.Handle)).Select(selectedRoomInfo => selectedRoomInfo.Handle!);
    }
}
