/*
 * Concrete demand profile that only passes its arguments to BedarfsProfil. The repository's
 * profile serializer lists it as a known type.
 */
using System;

namespace Talrovel.KTS.Model.BedarfsProfile
{
  [Serializable]
  public class SonderProfil : BedarfsProfil
  {
    public SonderProfil(string name, string beschreibung, double bezugsgroesseWert, BedarfsIntervall[] bedarfsIntervalle)
      : base(name, beschreibung, bezugsgroesseWert, bedarfsIntervalle)
    {
    }
  }
}
