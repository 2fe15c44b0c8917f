/*
 * Callback that answers, as a bool, whether a point lies inside an UpwRoom.
 */
using Talrovel.Api.Upw;

namespace Talrovel.Core.Dpni.Implementation.WasteWater
{
    public delegate bool IsPositionInsideUpwRoomHandler(UpwRoom upwRoom, UpwPosition point);
}
