using Talrovel.VDI3805.Tools;

namespace Talrovel.VDI3805.Blatt02
{
  /// <summary>
  /// Anlagenbereich in dem dieser Datensatz verwendet wird
  /// </summary>
  [System.ComponentModel.TypeConverter(typeof(VdiEnumConverter))]
  public enum EinsatzBereich
  {
    /// <summary>
    /// Anlage für HKE Betrieb
    /// </summary>
    [EnumDescription("EinsatzBereich_Wärmeerzeuger", typeof(EinsatzBereichLoader))]
    Wärmeerzeuger = 1,
    /// <summary>
    /// Anlage für Solarbetrieb
    /// </summary>
    [EnumDescription("EinsatzBereich_Solaranlagen", typeof(EinsatzBereichLoader))]
    Solaranlagen = 2,
    /// <summary>
    /// Anlage für Kühlbetrieb
    /// </summary>
    [EnumDescription("EinsatzBereich_Kühlsysteme", typeof(EinsatzBereichLoader))]
    Kühlsysteme = 3,
  }
}
