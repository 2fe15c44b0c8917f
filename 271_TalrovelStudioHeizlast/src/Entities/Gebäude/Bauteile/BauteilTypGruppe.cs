/*
 * Six building element groups, numbered zero to five in declaration order.
 */
namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile
{
  public enum BauteilTypGruppe
  {
    Fenster,
    Tuer,
    Wand,
    Boden,
    Decke,
    Dach,
  }
}
