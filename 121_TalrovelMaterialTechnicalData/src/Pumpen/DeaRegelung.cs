/*
 * Lists the control modes that an IDea reports through its Regelung property. Each member carries
 * an EnumDescription resource key that TechnicalDataResourceLoader resolves.
 */
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Pumpen
{
  /// <summary>
  /// Kaskade is 0, so a DeaRegelung that is never assigned reads as Kaskade.
  /// </summary>
  public enum DeaRegelung
  {

    /// <summary>
    /// Kaskadenregelung
    /// </summary>
    [EnumDescription("Dea_Regelung_Kaskadenregelung", typeof(TechnicalDataResourceLoader))]
    Kaskade = 0,

    /// <summary>
    /// stufenlose Druckdifferenzregelung konstant/variabel
    /// </summary>
    [EnumDescription("Dea_Regelung_Stufenlos_eine_Pumpe", typeof(TechnicalDataResourceLoader))]
    StufenlosEinePumpe = 1,
    /// <summary>
    /// Stepless control across all pumps, set explicitly to 2.
    /// </summary>
    [EnumDescription("Dea_Regelung_Stufenlos_alle_Pumpen", typeof(TechnicalDataResourceLoader))]
    StufenlosAllePumpen = 2
  }
}
