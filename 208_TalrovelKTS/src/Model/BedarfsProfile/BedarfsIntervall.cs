using System;

namespace Talrovel.KTS.Model.BedarfsProfile
{
  /// <summary>
  /// Enthält Bedarfszeitintervalle, sowie den zugehörigen Zirkulationsbezug.
  /// </summary>
  [Serializable]
  public class BedarfsIntervall
  {
    /// <param name="volumenstrom">Bedarfsanteil in Prozent</param>
    public BedarfsIntervall(DateTime uhrzeitVon, DateTime uhrzeitBis, double volumenstrom)
    {
      UhrzeitVon= uhrzeitVon;
      UhrzeitBis= uhrzeitBis;
      Volumenstrom= volumenstrom;
    }

    public DateTime UhrzeitVon { get; }
    public DateTime UhrzeitBis { get; }
    /// <summary>
    /// Bedarfsanteil in Prozent
    /// </summary>
    public double Volumenstrom { get; }
  }
}
