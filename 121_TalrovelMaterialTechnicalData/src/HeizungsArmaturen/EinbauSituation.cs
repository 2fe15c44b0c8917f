using System.ComponentModel;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.HeizungsArmaturen
{
  /// <summary>
  ///  Kennzeichnet, in welchen Bereich der Heizungsanlage das EHB verbaut wird.
  /// </summary>
  [TypeConverter(typeof(VdiEnumConverter))]
  public enum EinbauSituation
  {
    /// <summary>
    /// Vorlauf: Heizungsvorlauf
    /// </summary>
    [EnumDescription("EinbauSituation_Vorlauf", typeof(TechnicalDataResourceLoader))]
    Vorlauf = 1,
    /// <summary>
    /// Rücklauf: Heizungsrücklauf
    /// </summary>
    [EnumDescription("EinbauSituation_Rücklauf", typeof(TechnicalDataResourceLoader))]
    Rücklauf = 2,
    /// <summary>
    /// unbesetzt: Wenn von einem Heizkreisventil, Pumpengruppe oder hydraulischen Weiche mehrere Anschlüsse besondere Einbausituationen haben oder nicht vorgesehen ist. 
    /// </summary>
    [EnumDescription("EinbauSituation_Unbesetzt", typeof(TechnicalDataResourceLoader))]
    Unbesetzt = 3,
    /// <summary>
    ///  Sonstige Einbausituation wie z.B. Speicher be- und Entladung
    /// </summary>
    [EnumDescription("EinbauSituation_Sonstige", typeof(TechnicalDataResourceLoader))]
    Sonstige = 100
  }
}
