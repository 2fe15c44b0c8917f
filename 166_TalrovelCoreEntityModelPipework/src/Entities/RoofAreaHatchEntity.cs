/*
 * Stores one string bound to the RoofAreaHandle text attribute tag, which SetDefaults empties.
 * DachflächenLayer is a writable static that RoofAreaHatchSymbol reads.
 */
namespace Talrovel.Core.EntityModel.Pipework.Entities {
  using Talrovel.Core.CadApi.GraphicPrimitives;
  using Talrovel.Core.EntityModel.Enities;

  using Teigha.Geometry;

  [CadEntityRegistration("RoofAreaHatch", "RoofAreaHatch")]
  public class RoofAreaHatchEntity : CadEntity {

    [CadTextAttributeBinding(TagText = "RoofAreaHandle")]
    public string RoofAreaHandle { get; set; }

    public static string DachflächenLayer = "DEND_DACHFLAECHE_H";

    public void SetDefaults() {
      this.RoofAreaHandle = string.Empty;
    }
  }
}
