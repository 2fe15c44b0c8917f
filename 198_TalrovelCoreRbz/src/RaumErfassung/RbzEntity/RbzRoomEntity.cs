/*
 * Registers a room entity under the CAD name RbzRoom and binds five extra properties to text
 * attributes by tag. These add a room-group number, an automatic-update flag and three config
 * names to the base room entity.
 */
using Talrovel.Core.EntityModel.Pipework.Entities;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzEntity
{
    using CadApi.GraphicPrimitives;
    using EntityModel.Enities;

    [CadEntityRegistration("RbzRoom", "RbzRoom")]
    public class RbzRoomEntity : RoomBaseEntity
    {
        [CadTextAttributeBinding(TagText = "RaumverbundNummer")]
        public int RaumverbundNummer { get; set; }

        [CadTextAttributeBinding(TagText = "AutomaticUpdate")]
        public bool AutomaticUpdate { get; set; }

        [CadTextAttributeBinding(TagText = "ConfigNameAw")]
        public string ConfigNameAw { get; set; }

        [CadTextAttributeBinding(TagText = "ConfigNameTw")]
        public string ConfigNameTw { get; set; }

        [CadTextAttributeBinding(TagText = "ConfigNameHz")]
        public string ConfigNameHz { get; set; }

        /// <summary>
        /// Runs the base defaults first, then starts each new room with group number 0, automatic
        /// update enabled and all three config names null.
        /// </summary>
        public override void SetDefaults()
        {
            base.SetDefaults();
            RaumverbundNummer = 0;
            AutomaticUpdate = true;
            ConfigNameAw = null;
            ConfigNameTw = null;
            ConfigNameHz = null;
        }
    }
}
