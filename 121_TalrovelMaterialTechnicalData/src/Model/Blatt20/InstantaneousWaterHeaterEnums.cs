namespace Talrovel.Material.TechnicalData.Model.Blatt20
{
  /// <summary>
  ///  Größe des Gerätes
  /// </summary>
  public enum Gerät
  {
    /// <summary>
    /// Klein
    /// </summary>
    S = 0,

    /// <summary>
    /// Mittel
    /// </summary>
    M = 1,

    /// <summary>
    ///  Groß
    /// </summary>
    L = 2
  }

  /// <summary>
  ///  Wärmetauscher Ausführung
  /// </summary>
  public enum WärmetauscherAusführung
  {
    /// <summary>
    /// Cu
    /// </summary>
    Cu = 0,
    /// <summary>
    /// Volledelstahl
    /// </summary>
    VollEdelstahl = 1

  }
}
