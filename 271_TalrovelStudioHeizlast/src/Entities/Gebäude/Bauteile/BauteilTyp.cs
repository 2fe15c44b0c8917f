/*
 * Twenty building element type codes, numbered from zero in declaration order.
 */
namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile
{
  public enum BauteilTyp
  {
    AF,
    AT,
    AW,
    DA,
    IF,
    IT,
    IW,
    DE,
    FB,
    BA,
    GA,
    GW,
    WD,
    DD,
    BD,
    AB,
    DF,
    PRDA,
    PRGA,
    UM,
  }
}
