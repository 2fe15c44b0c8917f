using Talrovel.VDI3805.Tools;

namespace Talrovel.VDI3805.Blatt02
{
  /// <summary>
  /// Einbau-Situation der Armatur bzw. Armatur Kombination im Anlagendurchfluss
  /// </summary>
  [System.ComponentModel.TypeConverter(typeof(VdiEnumConverter))]
  public enum EinbauSituation
  {
    /// <summary>
    /// Vorlauf (Zuleitung) der Anlage
    /// </summary>
    [EnumDescription("EinbauSituation_Vorlauf", typeof(EinbauSituationLoader))]
    Vorlauf = 1,
    /// <summary>
    /// Rücklauf (Ablaufleitung) der Anlage
    /// </summary>
    [EnumDescription("EinbauSituation_Rücklauf", typeof(EinbauSituationLoader))]
    Rücklauf = 2,
    /// <summary>
    /// Unbesetzt
    /// </summary>
    [EnumDescription("EinbauSituation_Unbesetzt", typeof(EinbauSituationLoader))]
    Unbesetzt = 3,
    /// <summary>
    /// Sonstige
    /// </summary>
    [EnumDescription("EinbauSituation_Sonstige", typeof(EinbauSituationLoader))]
    Sonstige = 100,
  }
}
