/*
 * Roof area entity whose one name is bound to the text attribute tag RoofAreaName; SetDefaults
 * clears it to an empty string. RoofAreaSymbol reads the static, writable DachflächenLayer.
 */
namespace Talrovel.Core.EntityModel.Pipework.Entities {

  using Talrovel.Core.CadApi.GraphicPrimitives;
  using Talrovel.Core.EntityModel.Enities;

  using Teigha.Geometry;

  using BoundingBox = CadApi.GraphicPrimitives.BoundingBox;

  [CadEntityRegistration("RoofArea", "RoofArea")]
  public class RoofAreaEntity : CadEntity {

    public static string DachflächenLayer = "DEND_DACHFLAECHE";

    [CadTextAttributeBinding(TagText = "RoofAreaName")]
    public string RoofAreaName { get; set; }

    public void SetDefaults() {
      this.RoofAreaName = string.Empty;
    }
  }
}
