using System.ComponentModel;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.HeizungsArmaturen
{
  /// <summary>
  ///  Einsatz-Bereich enumeration
  /// </summary>
  [TypeConverter(typeof(VdiEnumConverter))]
  public enum EinsatzBereich
  {
        /// <summary>
        ///  Wärmeerzeuger
        /// </summary>
        [EnumDescription("EinsatzBereich_Wärmeerzeuger", typeof(TechnicalDataResourceLoader))]
    Wärmeerzeuger = 1,
        /// <summary>
        ///  Solaranlagen
        /// </summary>
        [EnumDescription("EinsatzBereich_Solaranlagen", typeof(TechnicalDataResourceLoader))]
    Solaranlagen = 2,
        /// <summary>
        ///  Kühlsysteme
        /// </summary>
        [EnumDescription("EinsatzBereich_Kühlsysteme", typeof(TechnicalDataResourceLoader))]
    Kühlsysteme = 3
  }
}
