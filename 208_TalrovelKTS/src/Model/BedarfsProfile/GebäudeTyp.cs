/*
 * Abstract serializable base holding a name and a BezugsgroesseBezeichnung. ReferenzGebäudeTyp and
 * SonderGebäudeTyp extend it.
 */
using System;

namespace Talrovel.KTS.Model.BedarfsProfile
{
  [Serializable]
  public abstract class GebäudeTyp
  {
    protected GebäudeTyp(string name, string bezugsgroesseBezeichnung)
    {
      Name = name;
      BezugsgroesseBezeichnung = bezugsgroesseBezeichnung;
    }

    public string Name { get; }
    public string BezugsgroesseBezeichnung { get; }
  }
}
