/*
 * Registers a room plan entity that adds nothing to the room fields and defaults of
 * RoomBaseEntity.
 */
namespace Talrovel.Core.EntityModel.Pipework.Entities {
  using Talrovel.Core.CadApi.GraphicPrimitives;
  using Talrovel.Core.EntityModel.Enities;
  using Teigha.Geometry;

  [CadEntityRegistration("RoomPlan", "RoomPlan")]
  public class RoomPlanEntity : RoomBaseEntity {

  }
}
