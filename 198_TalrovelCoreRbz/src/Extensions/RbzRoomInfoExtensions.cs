/*
 * Copies the configuration names for the Aw, Tw and Hz GewerkId values between a room info and a
 * room entity, in either direction.
 */
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Rbz.RbzEntity;
using Talrovel.Core.EntityModel.Utilities.EntityInformation;
using Talrovel.Core.Rbz.RbzComponents;

namespace Talrovel.Core.Rbz.Extensions
{
    public static class RbzRoomInfoExtensions
    {
        /// <summary>
        /// Overwrites all three entries in the info's dictionary, null values included.
        /// </summary>
        public static void CopyConfigNamesFromRoomEntity(this RbzRoomInfo rbzRoomInfo, RbzRoomEntity rbzRoomEntity)
        {
            rbzRoomInfo.SetConfigName(GewerkId.Aw, rbzRoomEntity.ConfigNameAw);
            rbzRoomInfo.SetConfigName(GewerkId.Tw, rbzRoomEntity.ConfigNameTw);
            rbzRoomInfo.SetConfigName(GewerkId.Hz, rbzRoomEntity.ConfigNameHz);
        }

        /// <summary>
        /// A GewerkId never set on the info yields null, so the matching entity field is cleared.
        /// </summary>
        public static void CopyConfigNamesToRoomEntity(this RbzRoomInfo rbzRoomInfo, RbzRoomEntity rbzRoomEntity)
        {
            rbzRoomEntity.ConfigNameAw = rbzRoomInfo.GetConfigName(GewerkId.Aw);
            rbzRoomEntity.ConfigNameTw = rbzRoomInfo.GetConfigName(GewerkId.Tw);
            rbzRoomEntity.ConfigNameHz = rbzRoomInfo.GetConfigName(GewerkId.Hz);
        }
    }
}
