namespace Talrovel.Material.TechnicalData.Model.Blatt17
{
  /// <summary>
  /// Zählprinzip
  /// </summary>
  public enum ZählPrinzip
  {
    /// <summary>
    /// WZF, Flügelradzähler
    /// </summary>
    Flügelrad = 0,

  /// <summary>
  /// WZW, Woltmanzähler
  /// </summary>
    Woltman = 1
  }
}
