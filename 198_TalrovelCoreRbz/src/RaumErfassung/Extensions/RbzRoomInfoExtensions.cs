/*
 * Copies the configuration names for GewerkId AW, TW and HZ between an RbzRoomInfo and an
 * RbzRoomEntity, with one method for each direction.
 */
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Core.Rbz.RaumErfassung.RbzEntity;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;


namespace Talrovel.Core.Rbz.RaumErfassung.Extensions
{
    public static class RbzRoomInfoExtensions
    {
        public static void CopyConfigNamesFromRoomEntity(this RbzRoomInfo rbzRoomInfo, RbzRoomEntity rbzRoomEntity)
        {
            // Each call overwrites the stored name for that GewerkId, and a null entity value is
            // stored as given.
            rbzRoomInfo.SetConfigName(GewerkId.AW, rbzRoomEntity.ConfigNameAw);
            rbzRoomInfo.SetConfigName(GewerkId.TW, rbzRoomEntity.ConfigNameTw);
            rbzRoomInfo.SetConfigName(GewerkId.HZ, rbzRoomEntity.ConfigNameHz);
        }

        public static void CopyConfigNamesToRoomEntity(this RbzRoomInfo rbzRoomInfo, RbzRoomEntity rbzRoomEntity)
        {
            // A GewerkId that was never set on the room info reads back as null, which clears the
            // entity field.
            rbzRoomEntity.ConfigNameAw = rbzRoomInfo.GetConfigName(GewerkId.AW);
            rbzRoomEntity.ConfigNameTw = rbzRoomInfo.GetConfigName(GewerkId.TW);
            rbzRoomEntity.ConfigNameHz = rbzRoomInfo.GetConfigName(GewerkId.HZ);
        }

    }
}
