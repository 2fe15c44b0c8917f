using System.ComponentModel;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Pumpen
{
  /// <summary>
  ///  AvailablePumpModes
  /// </summary>
  public enum AvailablePumpOperatingModes
  {
        /// <summary>
        ///  Kennlinie
        /// </summary>
        [Description("Kennlinie")]
    [Common.Utilities.Attributes.EnumDescription("PumpOperationMode_CharacteristicLine", typeof(TechnicalDataResourceLoader))]
    CharacteristicLine = 1,
        /// <summary>
        ///  Konstantdruck
        /// </summary>
        [Description("Konstantdruck")]
    [Common.Utilities.Attributes.EnumDescription("PumpOperationMode_DeltaPConstant", typeof(TechnicalDataResourceLoader))]
    DeltaPConstant = 2,
        /// <summary>
        ///  Kennlinie/Konstantdruck
        /// </summary>
        [Description("Kennlinie/Konstantdruck")]
    [Common.Utilities.Attributes.EnumDescription("PumpOperationMode_Adjustable", typeof(TechnicalDataResourceLoader))]
    Both = 3,
        /// <summary>
        ///  Pmax: the pump's pressure is set between MinP and MaxP (IPMinPMaxSetAblePump)
        /// </summary>
        [Description("Pmax")]
    Pmax = 4,
  }
}
