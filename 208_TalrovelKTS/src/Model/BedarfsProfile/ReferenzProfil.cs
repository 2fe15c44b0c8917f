using System;

namespace Talrovel.KTS.Model.BedarfsProfile
{
  /// <summary>
  /// Ein Referenzprofil enthält zusätzliche Eigenschaften (minimaler und maximaler Tagesbedarf)
  /// gegenüber einem Bedarfsprofil.
  /// </summary>
  [Serializable]
  public class ReferenzProfil : BedarfsProfil
  {
    public ReferenzProfil(string name, string beschreibung, double bezugsgroesseWert, BedarfsIntervall[] bedarfsIntervalle, double tagesBedarfMinimum, double tagesBedarfMaximum)
      : base(name, beschreibung, bezugsgroesseWert, bedarfsIntervalle)
    {
      TagesBedarfMinimum= tagesBedarfMinimum;
      TagesBedarfMaximum= tagesBedarfMaximum;
    }

    public double TagesBedarfMinimum { get; }
    public double TagesBedarfMaximum { get; }
  }
}
