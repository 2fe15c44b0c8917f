/*
 * Named short codes with explicit integer values, so reordering the members never changes their
 * numbers.
 */
namespace Talrovel.KTS.Services.Bedarfsermittlung.Din4708.Bedarfskennzahl
{
  public enum KurzZeichenTyp
  {
    NB1 = 5820,
    NB2 = 6510,
    KB = 4890,
    GB = 8720,
    BRS = 1630,
    BRN = 3660,
    BRL = 7320,
    WT = 700,
    BD = 810,
    HT = 350,
    SP = 1160
  }
}
