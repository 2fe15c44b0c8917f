/*
 * Holds three collections of string handles, exposed read-only. The constructor stores the given
 * lists as they are, so later changes to those list objects show through these properties.
 */
using System.Collections.Generic;

namespace Talrovel.Api.Upw.Ui.CadView.Services
{
    internal class DrawRoomsResult
    {
        public DrawRoomsResult(List<string> roofAreaHandles, List<string> openAreaHandles, List<string> buildingRoomHandles)
        {
            RoofAreaHandles = roofAreaHandles;
            OpenAreaHandles = openAreaHandles;
            BuildingRoomHandles = buildingRoomHandles;
        }

        public IReadOnlyCollection<string> RoofAreaHandles { get; }
        public IReadOnlyCollection<string> OpenAreaHandles { get; }
        public IReadOnlyCollection<string> BuildingRoomHandles { get; }
    }
}
