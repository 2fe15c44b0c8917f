namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
  /// <summary>
  /// Hilfsmethoden für das Parsen und Formatieren von Ventil-Einstellwerten.
  /// </summary>
  public static class VentilEinstellwertUtils
  {
    /// <summary>
    /// Formatiert einen Einstellwert für die Ausgabe.
    /// </summary>
    public static string FormatEinstellWert(string einstellWert)
    {
      // Null and empty both count as no value set, so both print "?"; any other string, even
      // whitespace only, is returned unchanged.
      return !string.IsNullOrEmpty(einstellWert) ? einstellWert : "?";
    }
  }
}
