/*
 * Immutable pair of a reference value and a demand value. The repository's building-type
 * serializer registers it as a known type.
 */
using System;

namespace Talrovel.KTS.Model.BedarfsProfile
{
  [Serializable]
  public class SpezifischerBedarfWertePaar
  {
    public SpezifischerBedarfWertePaar(double bezugsGroesse, double bedarf)
    {
      BezugsGroesse= bezugsGroesse;
      Bedarf= bedarf;
    }

    public double BezugsGroesse { get; }
    public double Bedarf { get; }
  }
}
