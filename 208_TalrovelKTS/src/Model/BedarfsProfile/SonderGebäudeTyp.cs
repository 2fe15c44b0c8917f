using System;

namespace Talrovel.KTS.Model.BedarfsProfile
{
  /// <summary>
  /// Ein Sondergebäudetyp enthält zusätzliche Eigenschaften (Bemerkung)
  /// gegenüber einem Gebäudetyp.
  /// </summary>
  [Serializable]
  public class SonderGebäudeTyp : GebäudeTyp
  {
    public SonderGebäudeTyp(string name, string bezugsgroesseBezeichnung, string bemerkung)
      : base(name,  bezugsgroesseBezeichnung)
    {
      Bemerkung= bemerkung;
    }

    public string Bemerkung { get; }
  }
}
