/*
 * Room counts from 1 to 7 in half steps. Each Description holds the count as text with a decimal
 * point, and the implicit values run from 0 to 12, so DreiZimmer is 4 with "3.0".
 */
using System.ComponentModel;

namespace Talrovel.KTS.Services.Bedarfsermittlung.Din4708.Bedarfskennzahl
{
  public enum RaumZahl
  {
    [Description("1.0")]
    EinZimmer,
    [Description("1.5")]
    EinEinhalbZimmer,
    [Description("2.0")]
    ZweiZimmer,
    [Description("2.5")]
    ZweiEinhalbZimmer,
    [Description("3.0")]
    DreiZimmer,
    [Description("3.5")]
    DreiEinhalbZimmer,
    [Description("4.0")]
    VierZimmer,
    [Description("4.5")]
    VierEinhalbZimmer,
    [Description("5.0")]
    FuenfZimmer,
    [Description("5.5")]
    FuenfEinhalbZimmer,
    [Description("6.0")]
    SechsZimmer,
    [Description("6.5")]
    SechsEinhalbZimmer,
    [Description("7.0")]
    SiebenZimmer
  }
}
