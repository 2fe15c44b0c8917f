/*
 * The four levels of a room-book item, from document down to consumer.
 */
namespace Talrovel.Studio.Heizlast.Dhci.VerbraucherModel
{
  public enum RaumbuchItemType
  {
    Dokument,
    Etage,
    Raum,
    Verbraucher,
  }
}
